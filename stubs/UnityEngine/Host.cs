// Stand-in for the Unity engine: the host side, doing what the Unity player and its input devices
// do. Used only by the example and the tests: it registers scene builders, loads scenes, runs
// frames, presses keys and buttons, makes objects touch and part, and asks for the editor's
// gizmos. Physics is not simulated: no gravity and no collisions of its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<string> pressed = new HashSet<string>();
		static float physicsTime;
		static int frameCount;

		internal static string sceneToLoad;

		// The last address Application.OpenURL opened.
		public static string openedUrl;

		// What OnDrawGizmos drew: shape, centre, size and colour.
		public static readonly List<(string shape, Vector3 center, Vector3 size, Color color)> gizmos = new List<(string, Vector3, Vector3, Color)>();

		// What the scripts threw: the player logs it and goes on with the frame.
		public static readonly List<Exception> errors = new List<Exception>();

		// Registers the builder of a scene; the order of registration gives the scene's index.
		public static void Register(string scene, Action build)
		{
			if (!builders.ContainsKey(scene))
			{
				sceneNames.Add(scene);
			}
			builders[scene] = build;
		}

		internal static string SceneName(int index)
		{
			return sceneNames[index];
		}

		// Everything back to a fresh start of the player: no scene, objects, saved values, time,
		// input, ads, and the scripts' static fields at their defaults.
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				MarkDestroyed(g);
			}
			objects.Clear();
			routines.Clear();
			destroys.Clear();
			contacts.Clear();
			sceneNames.Clear();
			builders.Clear();
			gizmos.Clear();
			errors.Clear();
			pressed.Clear();
			Input.down.Clear();
			PlayerPrefs.DeleteAll();
			Advertisement.Reset();
			sceneToLoad = null;
			openedUrl = null;
			physicsTime = 0f;
			frameCount = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeSinceLevelLoad = 0f;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			Application.targetFrameRate = 0;
			Physics.gravity = new Vector3(0f, -9.81f, 0f);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly == typeof(Object).Assembly || assembly.IsDynamic || !assembly.GetReferencedAssemblies().Any(a => a.Name == "UnityEngine"))
				{
					continue;
				}
				foreach (Type type in assembly.GetTypes().Where(t => typeof(Object).IsAssignableFrom(t)))
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!field.IsLiteral && !field.IsInitOnly)
						{
							field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
						}
					}
				}
			}
		}

		// Loads a scene now: every object that DontDestroyOnLoad does not keep goes, and the
		// scene's builder makes the new one. Its scripts wake on the next frame.
		public static void Load(string scene)
		{
			if (!builders.ContainsKey(scene))
			{
				throw new ArgumentException("No scene is registered under the name " + scene);
			}
			foreach (GameObject g in objects.ToArray())
			{
				if (!g.transform.Root().gameObject.kept)
				{
					DestroyNow(g);
				}
			}
			contacts.Clear();
			Application.loadedLevelName = scene;
			Application.loadedLevel = sceneNames.IndexOf(scene);
			Time.timeSinceLevelLoad = 0f;
			builders[scene]();
		}

		// A GameObject made outside the scene: it gets no messages and no Find sees it.
		public static GameObject Prefab(string name, params Type[] components)
		{
			GameObject g = new GameObject(name, components);
			g.prefab = true;
			return g;
		}

		// Any object of the scene by name, active or not.
		public static GameObject Find(string name)
		{
			return SceneObjects().FirstOrDefault(g => g.name == name);
		}

		// Presses a key for the next frame: "left", "right", "space", "p".
		public static void Press(string key)
		{
			pressed.Add(key);
		}

		// Presses the button of an active object; a button that is not interactable does nothing.
		public static bool Click(GameObject target)
		{
			Button button = target != null && target.activeInHierarchy ? target.GetComponent<Button>() : null;
			if (button == null || !button.enabled || !button.interactable)
			{
				return false;
			}
			Guard(() => button.onClick.Invoke());
			return true;
		}

		// Two objects come into contact, as the physics engine would report it.
		public static void Touch(GameObject a, GameObject b)
		{
			contacts.Add((a, b));
			Contact(a, b, "OnTriggerEnter2D", null);
		}

		public static void Part(GameObject a, GameObject b)
		{
			if (contacts.Remove((a, b)) || contacts.Remove((b, a)))
			{
				Contact(a, b, "OnTriggerExit2D", "OnCollisionExit");
			}
		}

		static void Contact(GameObject a, GameObject b, string message2D, string message3D)
		{
			if (a == null || b == null)
			{
				return;
			}
			if (a.GetComponent<Collider2D>() != null)
			{
				Send(a, message2D, b.GetComponent<Collider2D>());
				Send(b, message2D, a.GetComponent<Collider2D>());
			}
			else if (message3D != null)
			{
				Send(a, message3D, new Collision());
				Send(b, message3D, new Collision());
			}
		}

		// Runs frames of the given length, count times.
		public static void Frames(int count, float frameLength = 1f / 60f)
		{
			for (int i = 0; i < count; i++)
			{
				Frame(frameLength);
			}
		}

		// Runs frames of the given length for that many seconds of real time.
		public static void Run(float seconds, float frameLength = 1f / 60f)
		{
			Frames(Math.Max(1, (int)Math.Round(seconds / frameLength)), frameLength);
		}

		public static void Frame(float frameLength = 1f / 60f)
		{
			frameCount++;
			Input.down = pressed;
			pressed = new HashSet<string>();
			Time.deltaTime = frameLength * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Wake();
			float frameDelta = Time.deltaTime;
			physicsTime += frameDelta;
			while (physicsTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
			{
				physicsTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				SendAll("FixedUpdate");
				foreach ((GameObject a, GameObject b) in contacts.ToArray())
				{
					if (a.GetComponent<Collider2D>() != null)
					{
						Contact(a, b, "OnTriggerStay2D", null);
					}
					else
					{
						Contact(a, b, null, "OnCollisionStay");
					}
				}
			}
			Time.deltaTime = frameDelta;
			SendAll("Update");
			StepCoroutines();
			SendAll("LateUpdate");
			foreach ((Object target, float due) in destroys.ToArray())
			{
				if (due <= Time.time)
				{
					destroys.Remove((target, due));
					DestroyNow(target);
				}
			}
			Input.down.Clear();
			if (sceneToLoad != null)
			{
				string scene = sceneToLoad;
				sceneToLoad = null;
				Guard(() => Load(scene));
			}
		}

		// What the editor does: OnDrawGizmos on every behaviour of the scene.
		public static void DrawGizmos()
		{
			gizmos.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				Call(b, "OnDrawGizmos", null);
			}
		}

		// What the editor does when a value changes in the inspector: OnValidate.
		public static void Validate()
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				Call(b, "OnValidate", null);
			}
		}

		public static IEnumerable<KeyValuePair<string, object>> Prefs()
		{
			return PlayerPrefs.values;
		}

		internal static void Add(GameObject g)
		{
			objects.Add(g);
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(g => !g.destroyed && !g.isPrefab).ToArray();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>().Where(c => !c.destroyed)).ToArray();
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		// Each behaviour that has not woken and whose object is active gets Awake, then Start:
		// all the Awakes before any Start.
		static void Wake()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken).ToArray())
			{
				if (!b.destroyed && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Call(b, "Awake", null);
				}
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken && !b.started).ToArray())
			{
				if (Live(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && Live(b))
				{
					Call(b, message, null);
				}
			}
		}

		static void Send(GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray())
			{
				if (b.started && Live(b))
				{
					Call(b, message, argument);
				}
			}
		}

		// Messages are found by name, private ones too, with or without their parameter.
		static void Call(MonoBehaviour b, string message, object argument)
		{
			MethodInfo method = Message(b.GetType(), message);
			if (method != null)
			{
				Guard(() => method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument }));
			}
		}

		static MethodInfo Message(Type type, string message)
		{
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				}
				messages[(type, message)] = method;
			}
			return method;
		}

		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Exception error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				errors.Add(error);
				Console.Error.WriteLine(error);
			}
		}

		// The coroutine runs at once up to its first yield.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine))
			{
				routines.Add(routine);
			}
			return new Coroutine();
		}

		static bool Step(Routine routine)
		{
			bool more = false;
			Guard(() => more = routine.body.MoveNext());
			if (more)
			{
				routine.frame = frameCount + 1;
				routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
			}
			return more;
		}

		static void StepCoroutines()
		{
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(routine);
				}
				else if (frameCount >= routine.frame && Time.time >= routine.until && !Step(routine))
				{
					routines.Remove(routine);
				}
			}
		}

		internal static void StopCoroutines(GameObject g)
		{
			routines.RemoveAll(r => r.owner.transform.IsInside(g.transform));
		}

		internal static void Destroy(Object target, float delay)
		{
			destroys.Add((target, delay > 0f ? Time.time + delay : float.NegativeInfinity));
		}

		static void DestroyNow(Object target)
		{
			if (target is GameObject g)
			{
				if (g.destroyed)
				{
					return;
				}
				g.transform.parent = null;
				MarkDestroyed(g);
				objects.RemoveAll(o => o.destroyed);
				routines.RemoveAll(r => r.owner.destroyed);
				contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
			}
			else if (target is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				routines.RemoveAll(r => r.owner == (Object)c);
			}
			else if (target != null)
			{
				target.destroyed = true;
			}
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in g.transform.children)
			{
				MarkDestroyed(child.gameObject);
			}
		}

		// Copies the original's GameObject with its children and components and their field
		// values; fields that point inside the original point at the copy's own parts.
		internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.SetActive(true);
			foreach (Object made in copies.Values.ToArray())
			{
				if (made is Component c)
				{
					for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					{
						foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (field.GetValue(c) is Object value && copies.TryGetValue(value, out Object replacement))
							{
								field.SetValue(c, replacement);
							}
						}
					}
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name, source.transform.GetType());
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component made = (Component)clone.Invoke(c, null);
				made.gameObject = copy;
				made.destroyed = false;
				if (made is MonoBehaviour b)
				{
					b.awoken = false;
					b.started = false;
				}
				copy.components.Add(made);
				copies[c] = made;
			}
			foreach (Transform child in source.transform.children.ToArray())
			{
				Copy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}
	}
}
