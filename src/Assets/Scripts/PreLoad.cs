/*
 * Loads a scene in the background and shows its progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PreLoad : MonoBehaviour
{

    public int scene;
    public Image LoadIm;
    public Text ProgrText;

    void Start()
    {
        StartCoroutine(Asyncload());
    }

    IEnumerator Asyncload()
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(scene);
        while (!operation.isDone)
        {
            // Unity's progress halts at 0.9 until activation, so dividing maps it to 0–100%; 0.45
            // reads 50%, while the bar fills with the raw value.
            float progress = operation.progress / 0.9f;

            LoadIm.fillAmount = operation.progress;
            ProgrText.text = string.Format("{0:0}%", progress * 100f);
            yield return null;
        }

    }
}
