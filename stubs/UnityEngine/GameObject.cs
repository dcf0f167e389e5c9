// Stands in for Unity's engine: GameObject (components, activity, tags, find, messages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal bool placeholder;   // stands for a scene or prefab object whose data is not written
		internal bool written;       // a prefab whose root's scripts are written: only engine components are made on request
		internal bool asset;         // a loaded prefab: not in the scene
		internal bool keep;          // DontDestroyOnLoad
		internal int depth;          // placeholder nesting
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			Add(typeof(Transform), false);
			if (!asset) Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy { get { return !asset && !destroyed && activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == activeSelf_) return;
			bool was = activeInHierarchy;
			activeSelf_ = value;
			if (was != activeInHierarchy) Host.ActiveChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType) { return Add(componentType, true); }

		internal Component Add(Type type, bool wake)
		{
			if (type.IsAbstract) return null;
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) Add(r.m_Type0, wake);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (wake) {
				if (placeholder) Placeholders.Fill(c);
				Host.Wake(c);
			}
			if (placeholder && Host.Companions.TryGetValue(type, out Type[] more))
				foreach (Type t in more) if (!components.Any(t.IsInstanceOfType)) Add(t, wake);
			if (placeholder) Host.Placed?.Invoke(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		internal Component GetComponent(Type type)
		{
			Component c = components.FirstOrDefault(type.IsInstanceOfType);
			// On a placeholder a missing component is made and woken, so callers get one instead
			// of the null Unity would give.
			if (c == null && placeholder && (!written || type.Assembly == typeof(GameObject).Assembly)) c = Add(type, true);
			return c;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInChildren(Type type)
		{
			return Tree(false).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType) ?? (placeholder ? GetComponent(type) : null);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return Tree(includeInactive).SelectMany(g => g.components).OfType<T>().ToArray(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		// this object and its children, depth first (inactive ones only when asked)
		internal IEnumerable<GameObject> Tree(bool includeInactive)
		{
			if (!includeInactive && !activeSelf_) yield break;
			yield return this;
			foreach (Transform t in transform.children.ToList())
				foreach (GameObject g in t.gameObject.Tree(includeInactive)) yield return g;
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Host.Call(b, methodName, value, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// A name with '/' is a path: the object's own name last, its parents before it.
		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			return Host.objects.FirstOrDefault(g => g.activeInHierarchy && Enumerable.Range(0, path.Length)
				.All(i => { Transform t = g.transform; for (int k = 0; k < i && t != null; k++) t = t.parent; return t != null && t.name == path[path.Length - 1 - i]; }));
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag no object carries just gives an empty array here; Unity throws for a tag that
			// is not defined.
			return Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
