/*
 * Resets and serves the ball: startball places the ball and both boards, clears hitcounter, waits
 * two seconds and then launches the ball horizontally; moveball sets a velocity whose speed grows
 * with hitcounter, which hitcount raises.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ballMovement : MonoBehaviour
{
    public float movementspeed;
    public float extraspeed;
    public float maxspeed;
    public int hitcounter;
    public GameObject b1;
    public GameObject b2;

    // Start is called before the first frame update
    void Start()
    {StartCoroutine(startball());
        
    }
    public void servepos(bool isstartingplayer1 = true)
    {   GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
        if(isstartingplayer1)
         {gameObject.transform.localPosition = new Vector3(-100,0,0);
         b1.transform.localPosition = new Vector3(-562,-126,-12);
        b2.transform.localPosition = new Vector3(562,-126,-12);

         }
        else
        {gameObject.transform.localPosition = new Vector3(100,0,0);
         b1.transform.localPosition = new Vector3(-562,-126,-12);
        b2.transform.localPosition = new Vector3(562,-126,-12);
        }
    }
    
 /// <summary>
 /// Must be started as a coroutine; the ball sits still for two seconds because servepos has zeroed
 /// its velocity.
 /// </summary>
 public IEnumerator startball(bool isstartingplayer1 = true)
 {
     servepos(isstartingplayer1);
     hitcounter = 0;
     yield return new WaitForSeconds(2);
     if(isstartingplayer1)
     moveball(new Vector2(-1f,0f));
     else
     moveball(new Vector2(1f,0f));
 }     

 public void moveball(Vector2 dir)
 {
     dir = dir.normalized;
     // Because dir was normalized, speed alone sets the magnitude: movementspeed 10, extraspeed 2
     // and hitcounter 3 give 16.
     float speed = movementspeed+hitcounter*extraspeed;
     gameObject.GetComponent<Rigidbody2D>().velocity = dir*speed;
 }   

 public void hitcount()
 {
     // The check uses the count before incrementing, so the bonus can end one extraspeed step
     // above maxspeed.
     if(hitcounter*extraspeed<=maxspeed)
     {
         hitcounter++;
     }
     
 }
}
