/*
 * Start snaps the camera to the target's x and y. Each frame it then closes dampTime times
 * deltaTime of the gap, keeping its own z; for example, a gap of 10 with 0.15 and 0.02 s moves
 * 0.03.
 */
using UnityEngine;
 
public class SmoothCamera2D : MonoBehaviour
{
 
    public Transform target;
    public float dampTime = 0.15f;
 
 
    // Use this for initialization
    void Start()
    {
        Vector3 point = target.position;
        point.z = transform.position.z;
        transform.position = point;
    }
 
    void Update()
    {
        if (target)
        {
            Vector3 point = transform.position;
            Vector3 endPos = target.position;
            endPos.z = transform.position.z;
            transform.position = transform.position - (point - endPos) * dampTime * Time.deltaTime;
        }
    }
}
