/*
 * Sets the paddle's vertical velocity from the raw "Vertical" axis on each physics step.
 */
using UnityEngine;

public class board1script : MonoBehaviour
{
    public int speed;
    private void FixedUpdate() 
    {
        float ver = Input.GetAxisRaw("Vertical");
        GetComponent<Rigidbody2D>().velocity = new Vector2(0,ver)*speed;
    }


}
