using UnityEngine;

public class board2script : MonoBehaviour
{
    public int speed;

    void FixedUpdate()
    {
        float ver = Input.GetAxisRaw("Vertical");
        // Reads the same "Vertical" axis as board1script, so both paddles respond to the same
        // keys.
        GetComponent<Rigidbody2D>().velocity = new Vector2(0,ver)*speed;
    }
}
