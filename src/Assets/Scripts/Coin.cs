/*
 * Adds one shared score point on the player's first touch; plcou then blocks repeats.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    public int plcou = 1;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && plcou == 1)
        {
            plcou = 0;
            Score.scoreAmount++;
        }
    }
}
