/*
 * A button handler that shows one object and hides another.
 */
using UnityEngine;

public class OnOff : MonoBehaviour
{
    public GameObject On;
    public GameObject Off;
    public void OnButton() {
        On.SetActive(true);
        Off.SetActive(false);
    }
}
