// Stand-in for the Unity engine: the UI components and events the scripts use. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f, 1f);

		protected virtual void Awake()
		{
		}
	}

	public class Image : MonoBehaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public RectTransform rectTransform
		{
			get { return GetComponent<RectTransform>(); }
		}
	}

	public class Button : MonoBehaviour
	{
		public UnityEvent onClick = new UnityEvent();
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is used (by BackToLevelSelect and CountDown); scenes load through
	// Application.LoadLevel.
	internal static class SceneNamespace
	{
	}
}
