/*
 * Steers a Rigidbody2D missile toward the Player after hasLaunched is set, and stops steering
 * while PlayerState reports the end reached or the player dead.
 */
using UnityEngine;

public class HomingMissile : MonoBehaviour {
    public GameObject target;
    public bool hasLaunched;
    float randomValue1;
    float randomValue2;
    public float speed = 5f;
    public float rotatingSpeed = 200f;

    private Rigidbody2D rb;
    private bool hasStartedFollowing;

	// Use this for initialization
	void Start () {
        hasStartedFollowing = false;
        randomValue1 = Random.Range(1f, 100f);
        randomValue2 = Random.Range(-1f, 1f);
        hasLaunched = false;
        target = GameObject.FindGameObjectWithTag("Player");
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        
        if (hasLaunched && !PlayerState.endReached && !PlayerState.playerDead)
        {
            Vector2 point2Target = (Vector2)transform.position - (Vector2)target.transform.position;

            point2Target.Normalize();

            // Both vectors have unit length, so the z of their cross product is the sine of the
            // angle between them. It is zero when the missile points straight at or away from the
            // player, and its sign gives the turn direction.
            float value = Vector3.Cross(point2Target, transform.right).z;
            

            // The first active step snaps transform.right at the player. Later steps turn by
            // angular velocity plus a fixed per-missile offset of 1 to 100, and push forward at
            // speed changed by up to plus or minus 1.
            if (hasStartedFollowing)
            {
                rb.angularVelocity = rotatingSpeed * value + randomValue1;
                rb.velocity = transform.right * (speed + randomValue2);
            }
            else
            {
                transform.right = target.transform.position - transform.position;
                hasStartedFollowing = true;
            }
        }
    }
}
