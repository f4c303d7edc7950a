/*
 * Reloads the saved coin balance at start and shows it in this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyVivod : MonoBehaviour
{
    private Text MoneyTxt;
    private void Start()
    {
        MoneyColl.Money = PlayerPrefs.GetInt("Money");
        MoneyTxt = GetComponent<Text>();
    }
    private void Update()
    {
        MoneyTxt.text = " "+MoneyColl.Money;
    }
}
