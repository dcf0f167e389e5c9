// Stands in for Unity's engine: the player loop (scene objects, engine messages, coroutines, destroys, level loads).
// Host is the small API through which the Player program plays the part of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Host
	{
		public static string DataPath = "data";                // Resources/ and cdn/ live here
		public static string PersistentDataPath = ".";         // Application.persistentDataPath
		public static TextWriter Out = Console.Out;            // Debug.Log
		public static readonly List<string> Scenes = new List<string>();   // level indexes for OnLevelWasLoaded
		public static Action<string> BuildScene;                // asked by LoadLevel/LoadLevelAdditive at the end of the frame
		public static readonly Dictionary<Type, Type[]> Companions = new Dictionary<Type, Type[]>();   // scripts that a scene/prefab object holding a script also holds
		public static Action<Component> Placed;                 // a script added to a scene/prefab object: the player sets its inspector wiring
		public static bool QuitRequested;                       // Application.Quit was called
		public static readonly HashSet<string> RuntimeFields = new HashSet<string>();   // "Type.field" links the code sets at run time: no placeholder

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static readonly Queue<KeyValuePair<string, bool>> pendingLevels = new Queue<KeyValuePair<string, bool>>();   // level, additive: in call order

		public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(g => g.transform.parent == null).SelectMany(g => g.Tree(false)).ToList(); } }   // active ones, in hierarchy order

		// A scene's root object with its script: the inspector settings, then placeholders for the rest the scene would hold, then Awake.
		public static Component AddToScene(string objectName, Type type, Action<Component> settings)
		{
			var go = new GameObject(objectName) { placeholder = true };
			Component c = go.Add(type, false);
			settings?.Invoke(c);
			Placeholders.Fill(c);
			Wake(go);
			return c;
		}

		public static void Frame(float deltaTime)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = ActiveScripts();
			foreach (MonoBehaviour m in scripts)
				if (!m.started && Live(m)) { m.started = true; Call(m, "Start", null, false); }
			Triggers();
			foreach (MonoBehaviour m in scripts)
				if (Live(m)) Call(m, "Update", null, false);
			foreach (Coroutine co in coroutines.ToList())
				if (!co.done && co.owner.gameObject.activeInHierarchy) Step(co);
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour m in scripts)
				if (Live(m)) Call(m, "LateUpdate", null, false);
			foreach (var d in doomed.ToList())
				if (d.Value <= Time.time) { doomed.Remove(d); DestroyNow(d.Key); }
			while (pendingLevels.Count > 0) LoadPendingLevel();
		}

		// Physics, side-on as the fight is: each root collider that overlaps another along x tells its scripts OnTriggerStay.
		static void Triggers()
		{
			// Unlike Unity's physics, overlap is tested along x alone, only between root objects,
			// and only with each root's first enabled collider; no Rigidbody is needed, and
			// OnTriggerStay comes once per Frame call rather than once per fixed physics step.
			List<Collider> colliders = objects.Where(g => g.transform.parent == null && g.activeInHierarchy)
				.Select(g => g.components.OfType<Collider>().FirstOrDefault()).Where(c => c != null && c.enabled).ToList();
			foreach (Collider a in colliders)
				foreach (Collider b in colliders)
					if (a != b && Mathf.Abs(a.transform.position.x - b.transform.position.x) < HalfWidth(a) + HalfWidth(b))
						foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
							if (Live(m)) Call(m, "OnTriggerStay", b, true);
		}

		/// <summary>
		/// Any collider that is not a BoxCollider counts as one unit wide whatever its shape, and a
		/// box uses only its size and its own local scale, with no center offset or parent scale;
		/// Unity uses the collider's real bounds.
		/// </summary>
		static float HalfWidth(Collider c) { return c is BoxCollider box ? Mathf.Abs(box.size.x * c.transform.localScale.x) / 2 : 0.5f; }

		static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		static void LoadPendingLevel()
		{
			var pending = pendingLevels.Dequeue();
			string level = pending.Key;
			if (!pending.Value) {
				foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
				Application.loadedLevelName = level;
			}
			BuildScene?.Invoke(level);
			// A level missing from Scenes sends -1 here, where Unity passes the level's index in
			// the build.
			SendToAll("OnLevelWasLoaded", Scenes.IndexOf(level));
		}

		public static void SendToAll(string message, object value)
		{
			foreach (MonoBehaviour m in ActiveScripts())
				if (!m.destroyed) Call(m, message, value, true);
		}

		static List<MonoBehaviour> ActiveScripts() { return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		// Forget every object and clock (for a new run in the same process).
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }   // singletons' held scripts read as null
			objects.Clear(); coroutines.Clear(); doomed.Clear();
			pendingLevels.Clear(); QuitRequested = false;
			Time.time = Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1;
			Application.loadedLevelName = "";
			PlayerPrefs.loadedFrom = null;
		}

		internal static void Wake(Component c)
		{
			if (c is MonoBehaviour m && !m.awoken && c.gameObject.activeInHierarchy) {
				m.awoken = true;
				Call(m, "Awake", null, false);
				if (m.enabled && !m.destroyed) Call(m, "OnEnable", null, false);
			}
		}

		internal static void Wake(GameObject root)
		{
			foreach (GameObject g in root.Tree(false).ToList())
				foreach (Component c in g.components.ToList()) Wake(c);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			var tree = new[] { go }.Concat(go.transform.children.ToList().SelectMany(t => t.gameObject.Tree(false))).ToList();
			if (nowActive) {
				foreach (MonoBehaviour m in tree.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
					if (!m.awoken) Wake(m);
					else if (m.enabled && !m.destroyed) Call(m, "OnEnable", null, false);   // OnEnable each time it is shown again
				return;
			}
			foreach (MonoBehaviour m in tree.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) {
				if (m.awoken && m.enabled) Call(m, "OnDisable", null, false);
				StopCoroutines(m, null);
			}
		}

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length == (withArg ? 1 : 0) ? 0 : 1);
				found = candidates.FirstOrDefault();
			}
			return methods[key] = found;
		}

		// Calls a message on a script; an exception is logged and play goes on, as in Unity.
		internal static bool Call(MonoBehaviour m, string name, object value, bool withArg)
		{
			MethodInfo method = FindMethod(m.GetType(), name, withArg && value != null);
			if (method == null) return false;
			try {
				object r = method.Invoke(m, method.GetParameters().Length == 1 ? new[] { value } : null);
				if (r is IEnumerator e) StartCoroutine(m, e, null);
			}
			catch (TargetInvocationException ex) {
				Debug.Log(ex.InnerException.ToString());
			}
			catch (ArgumentException ex) {
				Debug.Log(name + ": " + ex.Message);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy) {
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, methodName = methodName };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && (methodName == null || co.methodName == methodName)) co.done = true;
		}

		static void Step(Coroutine co)
		{
			while (!co.done) {
				if (co.wait is WWW w && !w.isDone) return;
				if (co.wait is Coroutine c && !c.done) return;
				if (Time.frameCount < co.resumeFrame || Time.time < co.resumeTime) return;
				co.wait = null;
				IEnumerator e = co.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.Log(ex.ToString()); co.done = true; return; }
				if (co.done) return;
				if (!more) {
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.resumeFrame = Time.frameCount + 1;
				co.resumeTime = y is WaitForSeconds s ? Time.time + s.seconds : 0;
				co.wait = y;
				return;
			}
		}

		internal static void DestroyLater(Object o, float delay = 0)
		{
			if (o != null) doomed.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
		}

		internal static void DestroyNow(Object o)
		{
			// A Transform given here is passed over silently, whereas Unity refuses to destroy a
			// Transform and reports an error.
			if (ReferenceEquals(o, null) || o.destroyed) return;
			if (o is GameObject go) {
				if (go.activeInHierarchy) ActiveChanged(go, false);
				foreach (GameObject g in go.Tree(true).ToList()) {
					foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
						if (m.awoken) Call(m, "OnDestroy", null, false);
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (o is Component c && !(c is Transform)) {
				if (c is MonoBehaviour m) {
					if (m.awoken && m.enabled && m.gameObject.activeInHierarchy) Call(m, "OnDisable", null, false);
					if (m.awoken) Call(m, "OnDestroy", null, false);
					StopCoroutines(m, null);
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else if (!(o is Component)) o.destroyed = true;
		}
	}

	// Scenes and prefabs are not written: their serialized fields get blank stand-ins named after the field.
	static class Placeholders
	{
		const int MaxDepth = 3;
		static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && !engineBases.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
						yield return f;
		}

		internal static void Fill(Component c)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType())) Fill(c, f, c.gameObject, 0);
		}

		static bool IsObject(Type t) { return t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t) || t == typeof(AnimationClip); }

		static void Fill(object target, FieldInfo f, GameObject owner, int nesting)
		{
			Type t = f.FieldType;
			object v = f.GetValue(target);
			if (Host.RuntimeFields.Contains(f.DeclaringType.Name + "." + f.Name)) return;
			if (t == typeof(string)) {
				if (v == null) f.SetValue(target, "");
			}
			else if (IsObject(t)) {
				if (v == null) f.SetValue(target, Make(t, f.Name, owner));
			}
			else if (t.IsArray) {
				if (v == null) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (IsObject(t.GetElementType())) {
					for (int i = 0; i < ((Array)v).Length; i++)
						if (((Array)v).GetValue(i) == null) ((Array)v).SetValue(Make(t.GetElementType(), f.Name + i, owner), i);
				}
				else if (IsData(t.GetElementType()) && nesting < MaxDepth)   // written elements: their blank fields too
					foreach (object e in (Array)v)
						if (e != null) foreach (FieldInfo sub in SerializedFields(e.GetType())) Fill(e, sub, owner, nesting + 1);
			}
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				if (v == null) f.SetValue(target, Activator.CreateInstance(t));
			}
			else if (IsData(t) && nesting < MaxDepth) {
				if (v == null) f.SetValue(target, v = Activator.CreateInstance(t, true));
				foreach (FieldInfo sub in SerializedFields(t)) Fill(v, sub, owner, nesting + 1);
			}
		}

		// A [Serializable] class of the scripts' data, saved inside the script that holds it.
		static bool IsData(Type t)
		{
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
				&& t.Assembly != typeof(object).Assembly && !typeof(Object).IsAssignableFrom(t);
		}

		// A prefab whose root's scripts are written, { "Script": { "field": value } }: numbers, strings, enums by name, arrays,
		// nested data, a clip by its length; its other fields are blank, and no other game script is made on request.
		internal static GameObject Written(string name, string json)
		{
			var go = new GameObject(name, true) { placeholder = true, written = true };
			foreach (JsonProperty script in JsonDocument.Parse(json).RootElement.EnumerateObject()) {
				Component c = go.Add(Script(script.Name), false);
				Set(c, script.Value, name);
				Fill(c);
			}
			return go;
		}

		// A script's type by its name, from whichever assembly holds it.
		internal static Type Script(string name) { return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null); }

		static void Set(object target, JsonElement values, string owner)
		{
			foreach (JsonProperty p in values.EnumerateObject()) {
				FieldInfo f = target.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				f.SetValue(target, Value(f.FieldType, p.Value, target is Component ? p.Name : owner));
			}
		}

		static object Value(Type t, JsonElement v, string owner)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (t == typeof(AnimationClip)) return new AnimationClip { name = owner, length = v.GetSingle() };
			if (t.IsEnum) return Enum.Parse(t, v.GetString());
			if (t.IsArray) {
				List<JsonElement> items = v.EnumerateArray().ToList();
				Array a = Array.CreateInstance(t.GetElementType(), items.Count);
				for (int i = 0; i < items.Count; i++) a.SetValue(Value(t.GetElementType(), items[i], owner + i), i);
				return a;
			}
			if (v.ValueKind != JsonValueKind.Object) return v.Deserialize(t);
			object o = Activator.CreateInstance(t, true);
			Set(o, v, owner);
			return o;
		}

		static object Make(Type t, string name, GameObject owner)
		{
			if (t == typeof(AnimationClip)) return new AnimationClip { name = name };
			if (owner.depth >= MaxDepth || t.IsAbstract) return null;
			GameObject go = Child(name, owner);
			if (t == typeof(GameObject) || t == typeof(Object)) return go;	// an Object field holds a prefab
			return go.GetComponent(t);
		}

		// A blank placeholder child of that name.
		internal static GameObject Child(string name, GameObject owner)
		{
			var go = new GameObject(name, owner.asset) { placeholder = true, depth = owner.depth + 1 };
			go.transform.parent = owner.transform;
			return go;
		}

		// A blank asset of the asked type named after its path (a GameObject stands for a prefab).
		internal static Object Asset(string name, Type type)
		{
			if (type == null || type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true) { placeholder = true };
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true) { placeholder = true }.GetComponent(type);
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}
}
