/*
 * Works like the first paddle but reads the "Vertical2" input axis.
 */
using UnityEngine;

public class board2script : MonoBehaviour
{
    public int speed;

    void FixedUpdate()
    {
        float ver = Input.GetAxisRaw("Vertical2");
        GetComponent<Rigidbody2D>().velocity = new Vector2(0,ver)*speed;
    }
}
