/*
 * Drives the level menu: buttons pick a scene index, Startgame loads it at normal speed, and
 * touching this object with the player unlocks level 2 and loads the chosen scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public int sceneNUM;
    public GameObject lvl2;
    public static int LvlMax;
    public int Lvl;
    private void Start()
    {
        LvlMax = PlayerPrefs.GetInt("LvlMax");
        // With no saved unlock, GetInt yields 0 and the level 2 button is hidden.
        if (LvlMax == 0)
        {
            lvl2.SetActive(false);
        }
    }
    public void selectLvl1()
    {
        sceneNUM = 0;
    }
    public void selectLvl2()
    {
        // While level 2 is locked, the previous choice stays in place.
        if (LvlMax>=1)
        {
            sceneNUM = 3;
        }
    }
    public void selectLvl3()
    {
        sceneNUM = 4;
    }
    public void Startgame() 
    {
        SceneManager.LoadScene(sceneNUM);
        Time.timeScale = 1f;
    }
    public void exit()
    {
        Application.Quit();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            LvlMax = 1;
            PlayerPrefs.SetInt("LvlMax", LvlMax);
            PlayerPrefs.Save();
            SceneManager.LoadScene(sceneNUM);
            Time.timeScale = 1f;
        }
    }
}
