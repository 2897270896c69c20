/*
 * A trigger zone that flips gravity for the Player while the player is inside. On entry it negates
 * the player's Rigidbody2D gravityScale, sets rocket2D.inverseGravity and starts rotating the main
 * camera toward 180 degrees. On exit it restores the gravity scale saved at Start and rotates the
 * camera back. Meanwhile its material colour pulses between startColor and endColor.
 */
using UnityEngine;
using System.Collections;

public class InverseGravity : MonoBehaviour {

    public float originalGravity;
    public GameObject player;
    public bool isColliding;
    public Color startColor;
    public Color endColor;
    public Color finalColor;
    private Material gravityMaterial;
    public GameObject mainCamera;
    bool hasEntered;

	// Use this for initialization
	void Start () {
        hasEntered = false;
        player = GameObject.FindGameObjectWithTag("Player");
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        // Saved once here, so on exit the original value is restored instead of being negated
        // again.
        originalGravity = player.GetComponent<Rigidbody2D>().gravityScale;
        gravityMaterial = GetComponent<MeshRenderer>().material;

	}
	
	// Update is called once per frame
	void Update () {
        // PingPong of Time.time times 10 over a length of 1 swings the blend from 0 to 1 and back
        // every 0.2 s.
        finalColor = Color.Lerp(startColor, endColor, Mathf.PingPong(Time.time * 10, 1));

        this.GetComponent<MeshRenderer>().material.SetColor("_Color", finalColor);
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // isColliding stops a repeated enter event from negating gravity a second time, which
        // would undo the flip.
        if(other.gameObject.tag == "Player" && !isColliding)
        {
            
            StartCoroutine(FlipCameraEnter());
            player.GetComponent<rocket2D>().inverseGravity = true;
            player.GetComponent<Rigidbody2D>().gravityScale = player.GetComponent<Rigidbody2D>().gravityScale * -1;
            isColliding = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && isColliding)
        {
            
            StartCoroutine(FlipCameraExit());
            player.GetComponent<rocket2D>().inverseGravity = false;
            player.GetComponent<Rigidbody2D>().gravityScale = originalGravity;
            isColliding = false;
        }
    }

    IEnumerator FlipCameraEnter()
    {
        hasEntered = true;
        float moveSpeed = 0.013f;
        // A quaternion's z component never exceeds 1, so the first test always passes, and this
        // loop runs until FlipCameraExit clears hasEntered.
        while (mainCamera.transform.rotation.z < 180 && hasEntered)
        {
            // The blend factor grows with total Time.time, so entering later in play turns the
            // camera faster, and Quaternion.Lerp caps the factor at 1.
            mainCamera.transform.rotation = Quaternion.Lerp(mainCamera.transform.rotation, Quaternion.Euler(0f, 0f, 180f), moveSpeed * Time.time);
            yield return null;
        }
        yield return null;
    }

    IEnumerator FlipCameraExit()
    {
        hasEntered = false;
        float moveSpeed = 0.013f;
        // The loop runs only while z is below 0, and it stops as soon as FlipCameraEnter sets
        // hasEntered again.
        while (mainCamera.transform.rotation.z < 0 && !hasEntered)
        {
            mainCamera.transform.rotation = Quaternion.Lerp(mainCamera.transform.rotation, Quaternion.Euler(0f, 0f, 0f), moveSpeed * Time.time);
            yield return null;
        }
        yield return null;
    }
   
}
