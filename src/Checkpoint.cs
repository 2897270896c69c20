using UnityEngine;

/// <summary>
/// Checkpoint that halts the player, offers the save panel, and moves the spawn point here once
/// bought.
/// </summary>
public class Checkpoint : MonoBehaviour
{
	Animation flag;				// Reference to the flag's Animation component
	private bool triggered;			// Has the spawn point been activated
	public GameObject arrow;		// Reference to the arrow pointing to the flag
	public GameObject startPoint;	// Reference to the flag object
	public GameObject redGlow;		// Reference to the arrow's red glow
	Renderer redGlowRenderer;		// Reference to the glow's renderer component
	public GameObject playerObject;	// Reference to the player object
	public Rigidbody2D playerRigidbody;	// Reference to the rigidbody component
	public GameObject savePanel;
	public Transform CollectableParticle;
	public bool checkPointActivated;
	public int cost;

	void Start ()
	{
		// Sets up multiple references
		flag = GetComponentInChildren<Animation> ();
		redGlowRenderer = redGlow.GetComponent<Renderer> ();
		playerRigidbody = playerObject.GetComponent<Rigidbody2D> ();
		savePanel.SetActive (false);
		// Scale 0 hides the panel until its animation scales it up.
		savePanel.transform.localScale = new Vector3 (0f, 0f, 0f);
	}

	void Update()
	{
		// The panel's buy and close flags are static, so every triggered checkpoint reads them;
		// only a triggered one acts.
		if (triggered == true && SavePanelScripts.buyTriggered == true) {
			// Activation runs first; UntriggerSpawnPoint then clears triggered and both flags.
			ActivateSpawnPoint ();
			UntriggerSpawnPoint ();
		}
		if (triggered == true && SavePanelScripts.closeTriggered == true) {
			UntriggerSpawnPoint ();
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Only the player opens the panel; activated checkpoints never reopen it.
		if (other.gameObject.tag == "Player" && triggered == false && checkPointActivated == false) {
			// Hands the cost to the shared panel, which CheckPointCost shows.
			SavePanelScripts.checkPointCost = cost;
			PlayerState.canMove = false;
			playerRigidbody.velocity = new Vector2 (0f, 0f);
			// Player is frozen and snapped to the flag while the panel is open.
			playerObject.transform.position = transform.position;
			playerObject.transform.rotation = Quaternion.Euler (0f, 0f, 0f);
			savePanel.SetActive (true);
			triggered = true;
			savePanel.GetComponent<Animation> ().Play ();
		}
	}
	public void UntriggerSpawnPoint()
	{
		triggered = false;
		SavePanelScripts.buyTriggered = false;
		SavePanelScripts.closeTriggered = false;
	}
	public void ActivateSpawnPoint ()
	{
		if (triggered == true) {
			Instantiate (CollectableParticle, transform.position, Quaternion.Euler (0, 0, 0));
			flag.Play();
			Destroy (arrow);
			// The start point moves here, so later respawns begin at this checkpoint.
			startPoint.transform.position = gameObject.transform.position;
			playerObject.transform.position = startPoint.transform.position;
			playerRigidbody.velocity = new Vector2 (0f, 0f);
			playerObject.transform.rotation = Quaternion.Euler (0f, 0f, 0f);					
			redGlowRenderer.enabled = false;
			triggered = true;
			// Leaves triggered true; Update clears it right after this call.
			PlayerState.hasSpawned = true;
			checkPointActivated = true;
			PlayerState.canMove = true;
			SavePanelScripts.buyTriggered = false;
			SavePanelScripts.closeTriggered = false;
		}
	}
}
