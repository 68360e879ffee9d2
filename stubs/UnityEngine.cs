// Stand-in of the Unity engine (UnityEngine), not Unity's code: objects, components, messages sent
// by name, coroutines, Invoke and the frame loop, with just the members that the game and its start
// call. There is no rendering, no physics simulation and no audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity overloads == so that a destroyed object compares equal to null. This stub has no such
	/// operator, so a reference kept to a destroyed object stays non-null here.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			// Unity also accepts a component here and returns the copy's component. This stub
			// casts to GameObject, so any other Object throws an InvalidCastException.
			var clone = ((GameObject)original).Clone(null);
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			if (obj == null || obj.destroyed) return;
			obj.destroyed = true;
			Engine.destroyQueue.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Unity sends Awake and OnEnable as a component is added. This stub never sends either
		/// itself, so Start on the next Frame is the first message a script gets.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// Unity throws for a tag that is not defined in the project, while this stub returns
			// an empty array.
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		// Copies the object with its components and its children.
		internal GameObject Clone(Transform parent)
		{
			var clone = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
			clone.components.Clear();
			foreach (var component in components)
			{
				var copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				if (component == transform) clone.transform = (Transform)copy;
			}
			clone.transform.children = new List<Transform>();
			clone.transform.SetParent(parent, false);
			foreach (var child in transform.children) child.gameObject.Clone(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// MemberwiseClone copies field values only. Unlike Unity's Instantiate, a field that
		/// pointed into the original's hierarchy still points there, not at the matching copy.
		/// </summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Unity calls OnEnable or OnDisable when enabled changes, and SetActive does the same for
		/// the object's scripts. Here both only set a flag.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		public void StartCoroutine(string methodName) { Engine.Send(this, methodName, null); }

		public void StartCoroutine(IEnumerator routine) { StartCoroutine(routine, null); }

		internal void StartCoroutine(IEnumerator routine, string methodName)
		{
			var running = new Engine.Routine { owner = this, routine = routine, name = methodName };
			if (running.Step()) Engine.routines.Add(running);
		}

		public void StopCoroutine(string methodName) { Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName); }

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Time.time + time });
		}

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(c => c.owner == this && c.method == methodName); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A wait that time scale does not slow or stop.
	public class WaitForSecondsRealtime : WaitForSeconds
	{
		public WaitForSecondsRealtime(float time) : base(time) { }
	}

	// The frame loop: the start calls Frame() once for each frame of 1/60 s.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Call> invokes = new List<Call>();
		static int frame;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string name;
			public bool realtime;
			public float wake;
			public int frame;

			public bool Step()
			{
				frame = Engine.frame;
				bool more;
				try { more = routine.MoveNext(); }
				catch (Exception e) { Report(e); return false; }
				if (!more) return false;
				realtime = routine.Current is WaitForSecondsRealtime;
				wake = (realtime ? Time.realtimeSinceStartup : Time.time) + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
				return true;
			}
		}

		internal class Call
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		static bool Alive(Component c) { return !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
				.Where(b => b.enabled && !b.destroyed).ToList();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += 1 / 60f;
			foreach (var b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start", null);
			}
			if (Time.timeScale > 0)
				foreach (var b in Behaviours().Where(b => b.started && Alive(b))) Send(b, "FixedUpdate", null);
			foreach (var b in Behaviours().Where(b => b.started && Alive(b))) Send(b, "Update", null);
			foreach (var call in invokes.ToList())
			{
				if (!Alive(call.owner)) invokes.Remove(call);
				else if (Time.time >= call.due - 0.0005f)
				{
					invokes.Remove(call);
					Send(call.owner, call.method, null);
				}
			}
			foreach (var running in routines.ToList())
			{
				if (!Alive(running.owner)) routines.Remove(running);
				else if (running.frame != frame && (running.realtime ? Time.realtimeSinceStartup : Time.time) >= running.wake - 0.0005f && !running.Step()) routines.Remove(running);
			}
			Input.NextFrame();
			foreach (var obj in destroyQueue.ToList()) Remove(obj);
			destroyQueue.Clear();
			Application.LoadPending();
		}

		static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				objects.Remove(go);
				var parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform);
				foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
				foreach (var component in go.components) component.destroyed = true;
			}
			else if (obj is Component component) component.gameObject.components.Remove(component);
		}

		internal static void Clear()
		{
			foreach (var go in objects.ToList()) Remove(go);
			destroyQueue.Clear();
			routines.Clear();
			invokes.Clear();
		}

		// Sends a message by name to every script of the object, as Unity does; false when none has it.
		public static bool Send(GameObject target, string name, object value)
		{
			bool received = false;
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
				received |= Send(behaviour, name, value);
			return received;
		}

		// Calls the method of that name, public or private, with no argument or with the one given;
		// a method that returns IEnumerator runs as a coroutine. An exception is logged, as Unity does.
		internal static bool Send(MonoBehaviour target, string name, object value)
		{
			var key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[key] = method;
			}
			if (method == null) return false;
			object result;
			var parameters = method.GetParameters();
			if (parameters.Length == 1 && value is string text && parameters[0].ParameterType != typeof(string))
				value = parameters[0].ParameterType.IsEnum ? Enum.Parse(parameters[0].ParameterType, text)
					: Convert.ChangeType(text, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
			try { result = method.Invoke(target, parameters.Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Report(e.InnerException); return true; }
			if (result is IEnumerator routine) target.StartCoroutine(routine, name);
			return true;
		}

		static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + e.StackTrace?.Split('\n').FirstOrDefault());
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float realtimeSinceStartup;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		Vector3 local;
		Quaternion localRot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } }

		/// <summary>
		/// worldPositionStays is ignored. Unity, given true, recomputes the local position to keep
		/// the world one, whereas this stub always keeps the local position.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
		}

		public Transform GetChild(int index) { return children[index]; }

		Vector3 Scale()
		{
			var s = parentTransform == null ? Vector3.one : parentTransform.Scale();
			return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return local;
				var s = parentTransform.Scale();
				return parentTransform.position + parentTransform.rotation * new Vector3(local.x * s.x, local.y * s.y, local.z * s.z);
			}
			set
			{
				if (parentTransform == null) { local = value; return; }
				var s = parentTransform.Scale();
				var v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				local = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion localRotation { get { return localRot; } set { localRot = value.Normalized(); } }

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value.Normalized() : Quaternion.Inverse(parentTransform.rotation) * value.Normalized(); }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value.x, value.y, value.z); } }

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		// Moves in local space: an object turned 180 degrees about y moves right on Vector3.left.
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position, Vector3.up); }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state = "";
		public void Play(string stateName) { state = stateName; }
	}

	public class Material
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTextureOffset = material.mainTextureOffset };
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color { get { return material.color; } set { material.color = value; } }
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	// The sound device is a stand-in: a clip played is printed by name.
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Debug.Log("sound: " + clip?.name); }
	}

	public enum KeyCode { A, F, Space, Escape }

	// Keys, virtual axes and buttons that the start sets; a Down or Up edge lasts one frame.
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static void Set(string name, bool pressed)
		{
			if (pressed && held.Add(name)) down.Add(name);
			if (!pressed && held.Remove(name)) up.Add(name);
		}

		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void NextFrame() { down.Clear(); up.Clear(); }

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }
		/// <summary>
		/// Unity throws for an axis or button that is not set up in the Input Manager, while this
		/// stub answers 0 or false.
		/// </summary>
		public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0; }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
	}

	// Kept in the file that the start names, so that a setting lasts to the next run.
	public static class PlayerPrefs
	{
		public static string path;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (System.IO.File.Exists(path))
					foreach (var line in System.IO.File.ReadAllLines(path))
					{
						var parts = line.Split('=');
						if (parts.Length == 2 && int.TryParse(parts[1], out var v)) values[parts[0]] = v;
					}
			}
			return values;
		}

		public static int GetInt(string key) { return Values().TryGetValue(key, out var v) ? v : 0; }

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			if (path != null) System.IO.File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static Action<string> sceneLoader;
		public static bool quitRequested;
		static string pending;

		public static void LoadLevel(string name) { pending = name; }

		internal static void LoadPending()
		{
			if (pending == null) return;
			var name = pending;
			pending = null;
			Engine.Clear();
			Debug.Log("scene: " + name);
			sceneLoader?.Invoke(name);
		}

		// There is no browser: the address is printed.
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quitRequested = true;
		}
	}

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// The start registers a prefab under its name; it leaves the scene.
		public static void Register(GameObject prefab)
		{
			Leave(prefab);
			prefabs[prefab.name] = prefab;
		}

		static void Leave(GameObject go)
		{
			Engine.objects.Remove(go);
			foreach (var child in go.transform.children) Leave(child.gameObject);
		}

		public static Object Load(string name)
		{
			if (prefabs.TryGetValue(name, out var prefab)) return prefab;
			Debug.Log("Resources.Load: no asset named " + name);
			return null;
		}
	}

	public static class LayerMask
	{
		public static string[] layers = new string[32];
		public static int NameToLayer(string layerName) { return Array.IndexOf(layers, layerName); }
	}
}
