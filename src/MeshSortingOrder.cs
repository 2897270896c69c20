/*
 * Forces the MeshRenderer onto the chosen sorting layer and order. It applies them on wake and on
 * every inspector edit through OnValidate, and reapplies them each frame if anything else changed
 * them.
 */
using UnityEngine;

public class MeshSortingOrder : MonoBehaviour
{
	public MeshSortingOrder()
	{
	}

	private void Awake()
	{
		this.rend = base.GetComponent<MeshRenderer>();
		this.rend.sortingLayerName = this.layerName;
		this.rend.sortingOrder = this.order;
	}

	public void Update()
	{
		if (this.rend.sortingLayerName != this.layerName)
		{
			this.rend.sortingLayerName = this.layerName;
		}
		if (this.rend.sortingOrder != this.order)
		{
			this.rend.sortingOrder = this.order;
		}
	}

	public void OnValidate()
	{
		this.rend = base.GetComponent<MeshRenderer>();
		this.rend.sortingLayerName = this.layerName;
		this.rend.sortingOrder = this.order;
	}

	public string layerName;

	public int order;

	private MeshRenderer rend;
}
