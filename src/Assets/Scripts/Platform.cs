/*
 * When a rigidbody hits with zero or downward relative velocity, sets its vertical speed to
 * JumpForce and hides this platform, so each platform bounces only once.
 */
using UnityEngine;

public class Platform : MonoBehaviour
{
    public float JumpForce = 10f;
    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.relativeVelocity.y <= 0f)
        {
            Rigidbody2D rb = collision.collider.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                Vector2 velocity = rb.velocity;
                velocity.y = JumpForce;
                rb.velocity = velocity;
                gameObject.SetActive(false);
            }
        }
    }
}
