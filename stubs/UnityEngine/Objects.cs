// Stands in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject go = original as GameObject;
			// Only a GameObject can be copied here and any other Object throws, whereas Unity also
			// instantiates components and assets.
			if (go == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name);
			GameObject copy = go.Clone(null);
			Dictionary<GameObject, GameObject> copies = new Dictionary<GameObject, GameObject>();
			Pair(go, copy, copies);
			// Each copied button gets its own OnClick, its entries pointing into the copy.
			foreach (GameObject o in copies.Values)
				foreach (UI.Button b in o.components.OfType<UI.Button>())
					b.onClick = b.onClick.Copy(copies);
			return (T)(Object)copy;
		}

		static void Pair(GameObject original, GameObject copy, Dictionary<GameObject, GameObject> copies)
		{
			copies[original] = copy;
			for (int i = 0; i < original.transform.children.Count; i++)
				Pair(original.transform.children[i].gameObject, copy.transform.children[i].gameObject, copies);
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here and removes a component from its object right
			// away, whereas Unity delays it until after the current Update loop.
			GameObject go = obj as GameObject;
			if (go != null) go.DestroyTree();
			else if (obj is Component)
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			// Each new object gets a RectTransform as its first component, unlike Unity, which
			// gives it a plain Transform.
			AddComponent<RectTransform>();
			Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// The obsolete `active` reads the hierarchy state and sets the object's own.
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Player.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.name = name;
			c.gameObject = this;
			Serializer.Defaults(c);
			components.Add(c);
			Player.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T) return c as T;
			return null;
		}

		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that no object uses gives an empty array here, whereas Unity throws for a tag
			// not defined in its tag manager.
			return Player.objects.Where(o => !o.destroyed && o.tag == tag && o.activeInHierarchy).ToArray();
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = parent;
			foreach (Transform child in transform.children)
				copy.transform.children.Add(child.gameObject.Clone(copy.transform).transform);
			foreach (Component k in copy.components) Player.Added(k);
			return copy;
		}

		internal void DestroyTree()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			if (transform.parent != null) transform.parent.children.Remove(transform);
			foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject == null ? base.name : gameObject.name; } set { if (gameObject == null) base.name = value; else gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitingFor;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			Player.Step(c);
			if (c.routine != null) Player.coroutines.Add(c);
			return c;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// The local positions are added up the parent chain, ignoring any parent's rotation
			// and scale, which Unity applies.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform Find(string name)
		{
			// Only direct children are matched, by exact name, whereas Unity also follows paths
			// such as "a/b".
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}

	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	// What Unity's serializer leaves in a component's fields when the scene holds no value for them.
	static class Serializer
	{
		internal static void Defaults(object o, int depth = 0)
		{
			for (Type t = o.GetType(); t != null && t.Assembly != typeof(Serializer).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic || f.IsInitOnly || f.GetValue(o) != null) continue;
					object v = Default(f.FieldType, depth);
					if (v != null) f.SetValue(o, v);
				}
		}

		static object Default(Type t, int depth)
		{
			if (t == typeof(string)) return "";
			if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
			if (t == typeof(GUIStyle)) return new GUIStyle();
			if (depth < 7 && t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.GetCustomAttribute<SerializableAttribute>() != null
				&& t.GetConstructor(Type.EmptyTypes) != null)
			{
				object v = Activator.CreateInstance(t);
				Defaults(v, depth + 1);
				return v;
			}
			return null;
		}
	}
}
