/*
 * Wraps the player to x 2.9 at the same height, setting z to −5.
 */
using UnityEngine;

public class left : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            other.gameObject.transform.position = new Vector3(2.9f, other.gameObject.transform.position.y, -5f);
        }
    }
}
