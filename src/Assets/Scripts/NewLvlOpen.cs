using UnityEngine;
using UnityEngine.SceneManagement;

public class NewLvlOpen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    
    }


    void Update()
    {
        
    }
}
