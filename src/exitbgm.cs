using UnityEngine;

public class exitbgm : MonoBehaviour
{
       public AudioSource exit;
    // Start is called before the first frame update
    void Start()
    {
        // Plays once when this object starts, typically on scene load.
        exit.Play();
    }

    // Update is called once per frame

    void Update()
    {
      
    }
}
