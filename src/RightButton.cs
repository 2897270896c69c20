using UnityEngine;
using UnityEngine.UI;

public class RightButton : MonoBehaviour
{
	public RightButton()
	{
	}

	private void Start()
	{
		this.player = GameObject.FindGameObjectWithTag("Player");
		this.rightButton = base.GetComponent<Button>();
		this.rightButton.onClick.AddListener(this.JumpRight);
	}

	private void JumpRight()
	{
		// The player must have a HingeJoint, because rocket2D is reached through it.
		this.player.GetComponent<HingeJoint>().GetComponent<rocket2D>().JumpRight();
	}

	private void Update()
	{
	}

	public GameObject player;

	public Button rightButton;
}
