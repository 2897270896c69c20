/*
 * On start it stores a fixed 0.5 scale on each axis, overwriting the RectTransform scale read just
 * before. ScaleObject lerps the scale once, only when that stored x is negative.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopupMenu : MonoBehaviour
{
	public PopupMenu()
	{
	}

	private void Start()
	{
		this.originalScale = base.GetComponent<RectTransform>().localScale;
		this.originalScale = new Vector3(0.5f, 0.5f, 0.5f);
	}

	private IEnumerator ScaleObject()
	{
		if (this.originalScale.x < 0f)
		{
			base.transform.localScale = Vector3.Lerp(this.originalScale * 0f, this.originalScale, Time.deltaTime);
		}
		yield return null;
		yield break;
	}

	private Vector3 originalScale;
}
