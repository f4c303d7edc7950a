/*
 * Ends a run when the player enters this trigger: it freezes time, hides the player, shows the
 * Play object, and shows an ad once five deaths have built up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

namespace UnityStandardAssets._2D
{
    public class Restarter : MonoBehaviour
    {
        public GameObject Play;
        public GameObject Butons;
        public static int advCount = 0;
        private void Start()
        {
            if (Advertisement.isSupported)
            {
                // The death counter survives restarts through the PlayerPrefs key adv.
                advCount = PlayerPrefs.GetInt("adv");
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            }
        }
        private void OnTriggerEnter2D(Collider2D other)
        {

            if (other.tag == "Player")
            {
                Time.timeScale = 0f;
                other.gameObject.SetActive(false);
                advCount ++;
                PlayerPrefs.SetInt("adv", advCount);
                PlayerPrefs.Save();
                // With fewer than five deaths or no ad ready, counting just goes on; showing an ad
                // resets the count.
                if (Advertisement.IsReady()&&advCount >= 5)
                {
                    advCount = 0;
                    PlayerPrefs.SetInt("adv", advCount);
                    PlayerPrefs.Save();
                    Advertisement.Show();
                }
                Play.SetActive(true);
                Butons.SetActive(false);
            }
            else
            {
                // Anything else that reaches this trigger is destroyed.
                Destroy(other.gameObject);
            }
        }
    }
}
