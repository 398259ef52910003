using UnityEngine;

public class soundcontrol : MonoBehaviour
{
    public AudioSource boardtrack;
    public AudioSource walltrack;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnCollisionEnter2D( Collision2D collision ) 
    {if (collision.gameObject.name=="board1"||collision.gameObject.name=="board2")
          boardtrack.Play();
   
    else
          walltrack.Play();

    }
}
