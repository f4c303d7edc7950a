using UnityEngine;
using UnityEngine.UI;

public class MaximumScor : MonoBehaviour
{
    public int Max;
    private Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        Score.Maximum = PlayerPrefs.GetInt("saveScore");
        scoreText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = "Record: "+Score.Maximum;
        // Reloads the saved record every frame and saves a new one as soon as the current score
        // beats it.
        Score.Maximum = PlayerPrefs.GetInt("saveScore");
        if (Score.scoreAmount>Score.Maximum)
        {
            Score.Maximum = Score.scoreAmount;
            PlayerPrefs.SetInt("saveScore", Score.Maximum);
            PlayerPrefs.Save();
        }
    }
}
