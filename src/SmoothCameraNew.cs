/*
 * Follows the target in LateUpdate, after other scripts have moved it, and does so only while
 * LevelEnd.stopCamera is false. Start sets the camera to 70 times zoom below the target's z.
 */
using UnityEngine;

public class SmoothCameraNew : MonoBehaviour
{

    public Transform target;
    public Rigidbody2D player;
    public float smoothTime = 0.3f;
    private Vector3 velocity = Vector3.zero;
    private float playerVelocity;
    private float smoothMove;
    private Vector3 xyMovement;
    private float distance;
    public float zoom;

    void Start()
    {

        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
        Vector3 point = target.position;
        point.z = transform.position.z;
        transform.position = point;
        transform.position = new Vector3(target.position.x, target.position.y, target.position.z - 70 * zoom);
    }

    void LateUpdate()
    {
        if (!LevelEnd.stopCamera)
        {

            playerVelocity = player.velocity.sqrMagnitude;
            smoothMove = Mathf.Lerp(transform.position.z, playerVelocity, Time.deltaTime * 0.1f) + 70 * zoom;
            // The goal point is 85 units back along the target's local z axis, so it turns with
            // the target.
            Vector3 point = target.TransformPoint(new Vector3(0, 0, -85));

            distance = Vector3.Distance(transform.position, target.position);
            // Smoothing time shrinks as the camera falls farther behind, so it catches up faster:
            // at distance 100 with the default 0.3 it becomes 0.12 s.
            xyMovement = Vector3.SmoothDamp(transform.position, new Vector3(point.x, point.y, point.z), ref velocity, smoothTime - distance * 0.0018f);
            transform.position = new Vector3(xyMovement.x, xyMovement.y, transform.position.z - smoothMove * 0.05f);
        }
        
    }
}
