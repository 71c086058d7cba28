// Stand-in for the Unity engine: scene objects, their components, scripts and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps scene objects in Engine's list and copies prefabs into it. Script methods are called
	/// by name through reflection, and coroutines are resumed each frame.
	/// </summary>
	public class Object
	{
		/// <summary>Copies a prefab or scene object, with its children and components, into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Copy(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			// The rotation argument is ignored here, whereas Unity applies it to the copy.
			foreach (MonoBehaviour script in copy.Tree().SelectMany(o => o.components).OfType<MonoBehaviour>())
				script.Call("Awake");
			return original is GameObject ? copy : copy.transform;
		}

		/// <summary>Takes the object out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed here, because a component fails this cast; Unity
			// instead removes just that component.
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).Root().kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			// Only components are searched, so typeof(GameObject) finds nothing here, whereas
			// Unity returns the game objects.
			return Engine.Components<Component>().Where(type.IsInstanceOfType).ToArray<Object>();
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene)
				Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Player's part: adds a component; a script on a scene object gets its Awake.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			if (component is MonoBehaviour script && Engine.objects.Contains(this))
				script.Call("Awake");
			return component;
		}

		/// <summary>Calls the named method on every script of this object; a missing one is silent.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Notify(methodName);
		}

		internal void Notify(string methodName, params object[] args)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, args);
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.forward = transform.forward;
			copy.transform.parent = parent;
			foreach (Component component in components.Where(c => !(c is Transform)))
				copy.Attach(component.Clone());
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
		}

		internal GameObject Root()
		{
			return transform.parent == null ? this : transform.parent.gameObject.Root();
		}

		internal bool IsUnder(GameObject ancestor)
		{
			return this == ancestor || (transform.parent != null && transform.parent.gameObject.IsUnder(ancestor));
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

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		/// <summary>Player's part: the position relative to the parent, in the parent's scale.</summary>
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>Player's part: where the object looks; rotation is not modelled.</summary>
		public Vector3 forward = new Vector3(0, 0, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Player's part: the parent in the hierarchy.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Scaled(localPosition, parent.lossyScale, false); }
			set { localPosition = parent == null ? value : Scaled(value - parent.position, parent.lossyScale, true); }
		}

		internal Vector3 lossyScale
		{
			get { return parent == null ? localScale : Scaled(localScale, parent.lossyScale, false); }
		}

		static Vector3 Scaled(Vector3 v, Vector3 scale, bool divide)
		{
			return divide ? new Vector3(v.x / scale.x, v.y / scale.y, v.z / scale.z) : new Vector3(v.x * scale.x, v.y * scale.y, v.z * scale.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Runs the routine up to its first yield; the frames resume it after that.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			coroutine.Resume();
			if (!coroutine.done)
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		internal void Call(string name, params object[] args)
		{
			Type type = GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, args);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Coroutine waitingFor;
		internal bool done;

		internal void Resume()
		{
			bool alive = Engine.objects.Contains(owner.gameObject);
			if (alive && waitingFor != null && !waitingFor.done)
				return;
			done = !alive || !routine.MoveNext();
			if (done)
				Engine.coroutines.Remove(this);
			else
				waitingFor = routine.Current as Coroutine;
		}
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver,
	}
}
