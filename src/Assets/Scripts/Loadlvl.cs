/*
 * Fills the level at start by stacking three columns of spawned objects upward: platform2, then
 * platform, then Money. Each loop keeps a running height, adds a random gap for each object and
 * picks a random x within plus or minus its width.
 */
using UnityEngine;

public class Loadlvl : MonoBehaviour
{
    public GameObject platform2;
    public GameObject Money;
    public GameObject platform;
    public float LevelWidth = 2f;
    public int numberOfplat = 2500;
    public int numberOfMoney = 200;
    public float minY = 2f;
    public float maxY = 1.5f;
    public float minMY = 2f;
    public float maxMY = 1.5f;
    public float LevelWidth2 = 2f;
    public int numberOfplat2 = 115;
    public float minY2 = 20f;
    public float maxY2 = 60f;
    // Start is called before the first frame update
    void Start()
    {
        Vector3 pos;
        pos = new Vector3();
        for (int i = 0; i < numberOfplat2; i++)
        {
            // Gaps add up, so with gaps of 20 to 60 the second platform2 sits between 40 and 120
            // high.
            pos.y += Random.Range(minY2, maxY2);
            pos.x = Random.Range(-LevelWidth2, LevelWidth2);
            Instantiate(platform2, pos, Quaternion.identity);
        }
        Vector3 pos2;
        pos2 = new Vector3();
        for (int i = 0; i < numberOfplat; i++)
        {
            pos2.y += Random.Range(minY, maxY);
            pos2.x = Random.Range(-LevelWidth, LevelWidth);
            Instantiate(platform, pos2, Quaternion.identity);
        }
        Vector3 MPos;
        MPos = new Vector3();
        for (int i = 0; i < numberOfMoney; i++)
        {
            MPos.y += Random.Range(minMY, maxMY);
            // Money uses the first platform width.
            MPos.x = Random.Range(-LevelWidth, LevelWidth);
            Instantiate(Money, MPos, Quaternion.identity);
        }
    }
}
