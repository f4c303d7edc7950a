/*
 * Keeps the camera at the target's height only while the target rises; x stays 0 and z −10.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public float smoothSpeed = 0.3f;
    private void Update()
    {
        if (target.position.y > transform.position.y) 
        { 
        Vector3 pos = new Vector3(0, target.position.y, -10);
        transform.position = pos;
        }
    }
}
