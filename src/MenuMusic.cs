/*
 * Keeps one menu-music object across scene loads. The first copy to wake becomes the instance and
 * persists, later copies destroy themselves, and any copy destroys itself once
 * MusicDestroyer.loadLevel is true.
 */
using System;
using UnityEngine;

public class MenuMusic : MonoBehaviour
{
	public MenuMusic()
	{
	}

	private void Update()
	{
		if (MusicDestroyer.loadLevel)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Lazy lookup used when no instance has registered yet; it pins the found object across loads.
	/// </summary>
	public static MenuMusic instance
	{
		get
		{
			if (MenuMusic._instance == null)
			{
				MenuMusic._instance = UnityEngine.Object.FindObjectOfType<MenuMusic>();
				UnityEngine.Object.DontDestroyOnLoad(MenuMusic._instance.gameObject);
			}
			return MenuMusic._instance;
		}
	}

	private void Awake()
	{
		this.aSource = base.GetComponent<AudioSource>();
		if (MenuMusic._instance == null)
		{
			MenuMusic._instance = this;
			UnityEngine.Object.DontDestroyOnLoad(this);
		}
		else if (this != MenuMusic._instance)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private static MenuMusic _instance;

	private AudioSource aSource;
}
