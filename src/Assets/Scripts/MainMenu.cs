using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public int sceneNUM;
    public GameObject lvl2;
    public static int LvlMAx;
    public int Lvl;
    private void Start()
    {
        LvlMAx = PlayerPrefs.GetInt("LvlMax");
        if (LvlMAx == 0)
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
        if (LvlMAx>=1)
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
            LvlMAx = 1;
            PlayerPrefs.SetInt("LvlMax", LvlMAx);
            PlayerPrefs.Save();
            SceneManager.LoadScene(sceneNUM);
            Time.timeScale = 1f;
        }
    }
}
