/*
 * Routes ball collisions: paddle hits bounce the ball through ballMovement, and hits on wall4 or
 * wall3 add a point and then restart the serve.
 */
using UnityEngine;

public class collisioncontrol : MonoBehaviour
{
    public ballMovement move;
    private float x; 
    public scorecontroller scr;

   public void movementControl(Collision2D c)
   {Vector3 boardpos = c.gameObject.transform.position;
    Vector3 ballpos = transform.position;
    float boardheight = c.collider.bounds.size.y;

    // The offset is scaled by paddle height: a hit 30 units above a 120-tall paddle's position
    // gives y 0.25, which sends the rebound upward.
    float y = (ballpos.y-boardpos.y)/boardheight;

    if(c.gameObject.name=="board1") x=1;
    else
    x=-1;
    move.hitcount();
    move.moveball(new Vector2(x,y));

    }
    private void OnCollisionEnter2D(Collision2D collision) 
    {if(collision.gameObject.name=="board1"||collision.gameObject.name=="board2")
    movementControl(collision);
    else if(collision.gameObject.name=="wall4")
    {scr.score2();StartCoroutine(move.startball(false));}
    
    else if(collision.gameObject.name=="wall3")
    {scr.score1();StartCoroutine(move.startball(true));}
    }
}
