// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): a plain scene of objects and components, run by UnityEngine.Host. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

		public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original as GameObject ?? ((Component)original).gameObject, null, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
			{
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!typeof(Delegate).IsAssignableFrom(f.FieldType))
							f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
					}
				}
			}
			GameObject[] tree = map.Values.OfType<GameObject>().ToArray();
			foreach (GameObject go in tree)
			{
				go.inScene = true;
				Host.scene.Add(go);
			}
			foreach (GameObject go in tree.Where(g => g.activeInHierarchy))
			{
				foreach (Component c in go.components.ToArray())
					Host.Wake(c);
			}
			return original is GameObject ? copy : map[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			(copy as GameObject ?? ((Component)copy).gameObject).transform.position = position;
			return copy;
		}

		private static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name, false) { tag = source.tag, active = source.active };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.SetParent(parent);
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				map[c] = go.Add((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, go.transform, map);
			return go;
		}

		private static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object obj && map.TryGetValue(obj, out Object copy))
				return copy;
			if (value is Object[] array)
			{
				var copies = (Object[])array.Clone();
				for (int i = 0; i < copies.Length; i++)
					copies[i] = (Object)Remap(copies[i], map);
				return copies;
			}
			return value;
		}

		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			if (Host.inFrame)
				Host.toDestroy.Add(obj);
			else
				Host.DestroyNow(obj);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Host.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool active = true;

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject gameObject => this;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Add(new Transform());
			this.inScene = inScene;
			if (inScene)
				Host.scene.Add(this);
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			if (inScene && wasActive != activeInHierarchy)
				Host.Activate(this, value);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = Add((Component)Activator.CreateInstance(type, true));
			if (inScene && activeInHierarchy)
				Host.Wake(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found != null)
					break;
				found = child.gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public bool CompareTag(string tag) => this.tag == tag;

		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= Host.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

		public bool CompareTag(string tag) => gameObject.CompareTag(tag);
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (awoken && gameObject.inScene && gameObject.activeInHierarchy)
					Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				SetParent(value);
				position = worldPosition;
			}
		}

		internal void SetParent(Transform value)
		{
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string childName in path.Split('/'))
			{
				found = found?.children.Find(c => c.gameObject.name == childName);
			}
			return found;
		}
	}
}
