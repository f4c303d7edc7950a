/*
 * A button handler that hides one panel and shows another.
 */
using UnityEngine;

public class ShopOpen : MonoBehaviour
{
    public GameObject TurnOff;
    public GameObject TurnOn;
    public void ShopBut() {
        TurnOff.SetActive(false);
        TurnOn.SetActive(true);
    }
}
