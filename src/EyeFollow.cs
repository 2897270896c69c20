/*
 * Moves a pupil toward the Player. The offset from the parent to the player, scaled by power, is
 * clamped to half the radius of the parent's CircleCollider2D and becomes the local position.
 */
using UnityEngine;

public class EyeFollow : MonoBehaviour {
    public GameObject target;
    public float power = 1f;
    public float eyeRadius;
    private float distanceToTarget;
	// Use this for initialization
	void Start () {
        target = GameObject.FindGameObjectWithTag("Player");
        eyeRadius = GetComponentInParent<CircleCollider2D>().radius;
	}
	
	// Update is called once per frame
	void Update () {
        distanceToTarget = Vector3.Distance(target.transform.position, this.transform.position);
        Vector3 dir = target.transform.position - this.transform.parent.position;
        Vector3 trans = dir * (power) ;
        // For example, with eyeRadius 1, power 1 and an offset of (3, 4), the length 5 clamps to
        // 0.5, giving (0.3, 0.4).
        trans = Vector3.ClampMagnitude(trans, eyeRadius/2) ;
        this.transform.localPosition = trans;
	}
}
