using UnityEngine;

public class introsound : MonoBehaviour
{
    public AudioSource intro;
    // Start is called before the first frame update
    void Start()
    {
        // Plays once when this object starts, typically on scene load.
        intro.Play();
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
