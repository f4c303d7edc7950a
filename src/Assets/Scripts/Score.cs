using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int scoreAmount ;
    public static int lastScore;
    public static int Maximum;
    private Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        
        scoreText = GetComponent<Text>();
        // Each scene start resets the run score; the statics would otherwise carry it across
        // scenes.
        scoreAmount = 0;
        lastScore = 0;
    }

    // Update is called once per frame
    void Update()
    {
        lastScore = scoreAmount;
        scoreText.text = "Score "+scoreAmount;
    }
}
