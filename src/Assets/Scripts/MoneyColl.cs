/*
 * Holds the shared coin balance, loaded from PlayerPrefs at start.
 */
using UnityEngine;

public class MoneyColl : MonoBehaviour
{
    public GameObject eff;
    public static int Money;
    public int ChestCost;
    private void Start()
    {
        Money = PlayerPrefs.GetInt("Money");
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Instantiate(eff, transform.position, Quaternion.identity);
            // Each pickup adds ChestCost, saves the balance at once, spawns the effect and removes
            // the chest.
            Money += ChestCost;
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
            Destroy(gameObject);
        }
    }
}
