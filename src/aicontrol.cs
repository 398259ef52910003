/*
 * Drives a Rigidbody2D paddle up or down toward the ball's height at movespeed, and stops it when
 * the ball is within 50 units vertically.
 */
using UnityEngine;
public class aicontrol : MonoBehaviour
{
    public float movespeed;
    public GameObject ball;
private void FixedUpdate()
{
    // A gap of exactly 50 counts as close enough and zeroes the velocity.
    if(Mathf.Abs(transform.position.y-ball.transform.position.y)>50)
    {if(ball.transform.position.y>transform.position.y)
    gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,1)*movespeed;
    
    else
    gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,-1)*movespeed;
    }
    
    else
    gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
}    
}
