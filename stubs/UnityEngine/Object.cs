// Stands in for Unity's engine: Object, the base of every engine object (fake null after Destroy, find, copy).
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
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u ? this == u : (o == null && IsNull(this)); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Host.DestroyLater(obj); }
		public static void Destroy(Object obj, float t) { Host.DestroyLater(obj, t); }
		public static void DestroyObject(Object obj) { Host.DestroyLater(obj); }
		public static void DestroyObject(Object obj, float t) { Host.DestroyLater(obj, t); }
		public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// This marks the root of any object, while Unity keeps only root objects or their
			// components and just warns for others.
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}

		// A copy with copies of the components' serialized fields; references inside the copied hierarchy point at the copies.
		public static Object Instantiate(Object original)
		{
			if (original is GameObject || original is Component) {
				GameObject src = original as GameObject ?? ((Component)original).gameObject;
				var map = new Dictionary<Object, Object>();
				GameObject copy = CopyTree(src, map);
				copy.name = src.name + "(Clone)";
				foreach (var pair in map.ToList())
					if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
				Host.Wake(copy);
				return original is GameObject ? copy : map[original];
			}
			Object o = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			o.name = original.name + "(Clone)";
			return o;
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { placeholder = src.placeholder, written = src.written, tag = src.tag };
			go.activeSelf_ = src.activeSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.CopyLocal(src.transform);
			foreach (Component c in src.components)
				if (!(c is Transform)) map[c] = go.Add(c.GetType(), false);
			foreach (Transform child in src.transform.children.ToList())
				CopyTree(child.gameObject, map).transform.parent = go.transform;
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Placeholders.SerializedFields(from.GetType())) {
				object v = f.GetValue(from);
				if (v is Object u && map.TryGetValue(u, out Object m)) v = m;
				else if (v is Array a) {
					Array n = (Array)a.Clone();
					for (int i = 0; i < n.Length; i++)
						if (n.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) n.SetValue(me, i);
					v = n;
				}
				else if (v is IList l && v.GetType().IsGenericType) v = Activator.CreateInstance(v.GetType(), l);
				f.SetValue(to, v);
			}
		}
	}

	public class YieldInstruction { }
}
