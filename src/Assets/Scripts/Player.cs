/*
 * Moves the player sideways either with on-screen buttons or by tilting the device.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    private Rigidbody2D rb;
    private float speedX;
    public float HorizontalSpeed = 10f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }
    
    public void LeftButtonDown()
    {
        speedX = -HorizontalSpeed;
        Vector2 v = rb.velocity;
        v.x = speedX;
        rb.velocity = v;
    }
    public void RightButtonDown()
    {
        speedX = HorizontalSpeed;
        Vector2 v = rb.velocity;
        v.x = speedX;
        rb.velocity = v;
    }
    /// <summary>
    /// Releasing a button clears speedX and hands control back to tilt.
    /// </summary>
    public void stop()
    {
        speedX = 0;
        Vector2 v = rb.velocity;
        v.x = speedX;
        rb.velocity = v;
    }

    public void FixedUpdate()
    {
        Vector3 dir = Input.acceleration;
        Vector2 v = rb.velocity;
        // A held button's speed wins; at zero speedX the tilt steers, so a tilt of 0.5 with speed
        // 10 gives 5.
        v.x = speedX != 0 ? speedX : dir.x * HorizontalSpeed;
        rb.velocity = v;
    }
}
