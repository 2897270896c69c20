// Stand-in for the Unity engine: components that hold what the scripts set and read, with no
// rendering, sound or physics simulation behind them.
namespace UnityEngine
{
	/// <summary>
	/// AudioSource.Play marks the source playing and nothing here ever clears it, unlike Unity,
	/// where playback ends with the clip; PlayOneShot plays nothing; and Rigidbody2D.MovePosition
	/// moves the transform at once, where Unity moves the body in the next physics step.
	/// </summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		float level = 1f;

		public float pitch = 1f;
		public bool loop;
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		// Kept within 0 to 1.
		public float volume
		{
			get { return level; }
			set { level = Mathf.Clamp01(value); }
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 5f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public int renderQueue = 2000;

		public void SetColor(string name, Color value)
		{
			if (name == "_Color")
			{
				color = value;
			}
		}
	}

	public class Renderer : Component
	{
		Material own;

		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;

		public Material material
		{
			get { return own ?? (own = new Material()); }
			set { own = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TrailRenderer : Renderer
	{
	}

	public class ParticleSystemRenderer : Renderer
	{
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class TextMesh : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Rect pixelInset;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// A force of one physics step on a body of mass 1.
		public void AddForce(float x, float y, float z)
		{
			velocity += new Vector3(x, y, z) * Time.fixedDeltaTime;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1f;

		public void MovePosition(Vector2 position)
		{
			transform.position = new Vector3(position.x, position.y, transform.position.z);
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		internal Collision()
		{
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class PolygonCollider2D : Collider2D
	{
		public Vector2[] points = new Vector2[0];
	}

	public class HingeJoint : Component
	{
	}
}
