using UnityEngine;
using UnityEngine.UI;

public class Record : MonoBehaviour
{
    private Text recordText;
    // Start is called before the first frame update
    void Start()
    {
        recordText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Shows lastScore, which Score copies from scoreAmount every frame.
        recordText.text = "Your Score: "+Score.lastScore;
    }
}
