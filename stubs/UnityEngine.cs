// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// game's scripts call, plus the host's call Engine.RunFrame. Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned in this stub, whereas Unity's Instantiate also takes
			// a component and clones its object; the clone also keeps its name here, where Unity
			// appends "(Clone)".
			GameObject copy = ((GameObject)original).Copy(null);
			copy.Awake();
			return copy;
		}

		// The object goes at the end of the frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.destroyList.Add(obj);
			}
		}

		/// <summary>
		/// Only the object's own active flag is checked here, whereas Unity's FindObjectOfType also
		/// skips objects under an inactive parent.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Component
		{
			foreach (GameObject gameObject in Engine.scene)
			{
				T component = gameObject.GetComponent<T>();
				if (component != null && gameObject.activeSelf)
				{
					return component;
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		private bool active = true;
		private Transform _transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			_transform = new Transform();
			Add(_transform);
			if (inScene)
			{
				Engine.scene.Add(this);
			}
		}

		public Transform transform
		{
			get { return _transform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>
		/// Only the flag changes in this stub, whereas Unity also calls OnEnable or OnDisable, and
		/// Awake on first activation.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T && !component.destroyed)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component component in components)
			{
				if (component is T && !component.destroyed)
				{
					list.Add((T)component);
				}
			}
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			Add(component);
			// Awake runs at once here even on an inactive object, whereas Unity defers it until
			// the object is first active.
			Engine.Call(component, "Awake");
			return component;
		}

		internal void Add(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
		}

		// Instantiate: each component is made anew through its constructor, then its public fields
		// are copied.
		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.SetParent(parent);
			foreach (Component component in components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component made = (Component)Activator.CreateInstance(component.GetType());
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					// Only public fields are copied in this stub, whereas Unity's Instantiate also
					// copies private fields marked SerializeField.
					field.SetValue(made, field.GetValue(component));
				}
				copy.Add(made);
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}

		internal void Awake()
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Call(component, "Awake");
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Awake();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation;
		internal Transform parent;
		internal List<Transform> children = new List<Transform>();

		internal void SetParent(Transform parent)
		{
			this.parent = parent;
			if (parent != null)
			{
				parent.children.Add(this);
			}
		}

		// "a/b" finds the child b of the child a.
		public Transform FindChild(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
			{
				found = found.children.Find(child => child.gameObject.name == name);
				if (found == null)
				{
					return null;
				}
			}
			return found;
		}
	}

	public class Camera : Component
	{
	}

	public class Canvas : Component
	{
		public Camera worldCamera;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	// Arithmetic does not clamp, as in Unity.
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		/// <summary>
		/// This is a writable static field here, so assigning to it changes white everywhere,
		/// whereas Unity's Color.white is a read-only property.
		/// </summary>
		public static Color white = new Color(1f, 1f, 1f, 1f);

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator +(Color left, Color right)
		{
			return new Color(left.r + right.r, left.g + right.g, left.b + right.b, left.a + right.a);
		}

		public static Color operator -(Color left, Color right)
		{
			return new Color(left.r - right.r, left.g - right.g, left.b - right.b, left.a - right.a);
		}

		public static Color operator *(Color color, float value)
		{
			return new Color(color.r * value, color.g * value, color.b * value, color.a * value);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static Vector3 zero = new Vector3(0f, 0f, 0f);

		public Vector3(float x, float y) : this(x, y, 0f)
		{
		}

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// Only the angles are kept in this stub, whereas Unity's Quaternion holds x, y, z and w
		/// and derives eulerAngles from them.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			Quaternion rotation = new Quaternion();
			rotation.eulerAngles = euler;
			return rotation;
		}
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter
	}

	public static class Time
	{
		public static float deltaTime;
	}

	// The url is kept; no request goes out, as the log server is not rebuilt.
	public class WWW
	{
		public string url;

		public WWW(string url)
		{
			this.url = url;
		}
	}

	// Reads the Resources folder copied beside the build. A view file (.txt) gives a prefab, which is
	// not in the scene: a line per object, its path below the root ("." for the root) and the class
	// names of its components.
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, name + ".*") : new string[0];
			if (files.Length == 0)
			{
				return null;
			}
			if (files[0].EndsWith(".txt"))
			{
				return LoadPrefab(name, File.ReadAllLines(files[0])) as T;
			}
			T asset = Activator.CreateInstance<T>();
			asset.name = name;
			return asset;
		}

		/// <summary>
		/// Does nothing in this stub, whereas Unity's unloads assets no longer referenced and
		/// returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		private static GameObject LoadPrefab(string name, string[] lines)
		{
			Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
			foreach (string line in lines)
			{
				string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
				{
					continue;
				}
				int slash = words[0].LastIndexOf('/');
				GameObject gameObject = new GameObject(words[0] == "." ? name : words[0].Substring(slash + 1), false);
				if (words[0] != ".")
				{
					gameObject.transform.SetParent(objects[slash < 0 ? "." : words[0].Substring(0, slash)].transform);
				}
				for (int i = 1; i < words.Length; i++)
				{
					gameObject.Add((Component)Activator.CreateInstance(Array.Find(typeof(Object).Assembly.GetTypes(), type => type.Name == words[i])));
				}
				objects[words[0]] = gameObject;
			}
			return objects["."];
		}
	}

	// The host's part: the engine's frame loop.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> destroyList = new List<Object>();

		// One frame: Start once, then Update, on each behaviour of an active object; then the
		// pending destroys, each with OnDestroy first.
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (GameObject gameObject in scene.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null || behaviour.destroyed || !gameObject.activeSelf || gameObject.destroyed)
					{
						continue;
					}
					if (!behaviour.started)
					{
						behaviour.started = true;
						Call(behaviour, "Start");
					}
					Call(behaviour, "Update");
				}
			}
			while (destroyList.Count > 0)
			{
				Object obj = destroyList[0];
				destroyList.RemoveAt(0);
				if (obj is GameObject)
				{
					DestroyGameObject((GameObject)obj);
				} else
				{
					DestroyComponent((Component)obj);
				}
			}
		}

		private static void DestroyGameObject(GameObject gameObject)
		{
			if (gameObject.destroyed)
			{
				return;
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				DestroyComponent(component);
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				DestroyGameObject(child.gameObject);
			}
			gameObject.destroyed = true;
			scene.Remove(gameObject);
			if (gameObject.transform.parent != null)
			{
				gameObject.transform.parent.children.Remove(gameObject.transform);
			}
		}

		private static void DestroyComponent(Component component)
		{
			if (component.destroyed)
			{
				return;
			}
			Call(component, "OnDestroy");
			component.destroyed = true;
			component.gameObject.components.Remove(component);
		}

		// Awake, Start, Update and OnDestroy are private in the scripts: they are found by name.
		internal static void Call(Component component, string method)
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
