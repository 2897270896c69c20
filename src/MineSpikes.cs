/*
 * Sets the player dead on touch unless the player's rocket2D reports at least one projectile, then
 * ignores further hits for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MineSpikes : MonoBehaviour
{
	public MineSpikes()
	{
	}

	private void Start()
	{
		this.player = GameObject.FindGameObjectWithTag("Player");
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// takeDamage is a one-second lockout, so repeated trigger entries do not set the death
		// flag again.
		if (!this.takeDamage && other.gameObject.tag == "Player" && this.player.GetComponent<rocket2D>().projectileCount < 1)
		{
			this.takeDamage = true;
			PlayerState.playerDead = true;
			base.StartCoroutine(this.DamageWait());
		}
	}

	private IEnumerator DamageWait()
	{
		yield return new WaitForSeconds(1f);
		this.takeDamage = false;
		yield break;
	}

	public bool takeDamage;

	public GameObject player;
}
