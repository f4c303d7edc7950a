/*
 * Sells three player colours for 5000 coins each and tints the player's sprite every frame to
 * match the stored choice. The choice lives in the static whatcol, which is loaded from
 * PlayerPrefs on start and saved along with the reduced MoneyColl.Money after each purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeColor : MonoBehaviour
{
    public GameObject shop;
    public SpriteRenderer Player;
    public static int whatcol = 1;
    public Color orange;
    public Color blue;
    public Color purple;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, which matches no colour branch, so the sprite keeps
        // its own colour.
        whatcol = PlayerPrefs.GetInt("whatcol");
    }

    // Update is called once per frame
    void Update()
    {
        if (whatcol == 1) {
            Player.color = orange;
        }
        else if (whatcol == 2)
        {
            Player.color = blue;
        }
        else if (whatcol == 3)
        {
            Player.color = purple;
        }

    }
    public void OrangeCol() {
        // A purchase is refused if this colour is already chosen or the balance is under 5000;
        // with 7200 coins it drops to 2200.
        if (whatcol != 1 && MoneyColl.Money >= 5000)
        {
            MoneyColl.Money -= 5000;
            whatcol = 1;
            PlayerPrefs.SetInt("Money", MoneyColl.Money);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("whatcol", whatcol);
            PlayerPrefs.Save();
        }
    }
    public void BlueCol() {
        if (whatcol != 2 && MoneyColl.Money >= 5000)
        {
            MoneyColl.Money -= 5000;
            whatcol = 2;
            PlayerPrefs.SetInt("Money", MoneyColl.Money);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("whatcol", whatcol);
            PlayerPrefs.Save();
        }
    }
    public void PurpleCol()
    {
        if (whatcol != 3 && MoneyColl.Money >= 5000)
        {
            whatcol = 3;
            PlayerPrefs.SetInt("whatcol", whatcol);
            PlayerPrefs.Save();
            MoneyColl.Money -= 5000;
            PlayerPrefs.SetInt("Money", MoneyColl.Money);
            PlayerPrefs.Save();
        }
    }
}
