// Stands in for Unity's engine: the built-in components (Camera, Animation, Renderer, colliders, AudioSource).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;
		/// <summary>
		/// Fixed at 16:9 and 720 pixels in this stub; Unity takes both from the camera's viewport
		/// on the screen.
		/// </summary>
		public float aspect { get { return 16f / 9f; } }
		public int pixelHeight { get { return 720; } }

		// The scene's camera; the scenes are not written, so a blank one (under a blank UI root) stands in when there is none.
		public static Camera main
		{
			get {
				GameObject go = GameObject.FindWithTag("MainCamera");
				if (go != null) return go.GetComponent<Camera>();
				var root = new GameObject("UI Root") { placeholder = true };
				go = new GameObject("Camera") { placeholder = true, tag = "MainCamera" };
				go.transform.parent = root.transform;
				return go.AddComponent<Camera>();
			}
		}
		public static Camera mainCamera { get { return main; } }

		/// <summary>
		/// Gives the position back unchanged; Unity projects it through the camera.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public AnimationClip clip;
		public string name;
		public float speed = 1f;
		public float time;
		public WrapMode wrapMode;
		internal float startedAt;
	}

	// Clips are blank (length 0): a played clip ends at once unless it loops or clamps.
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationState playing;
		public AnimationClip clip;

		public AnimationState this[string name]
		{
			get {
				if (name == null) return null;
				// An unknown name makes a new state here; Unity's indexer gives null for a clip
				// the component does not hold.
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }

		public bool isPlaying
		{
			get {
				return playing != null && (playing.wrapMode == WrapMode.Loop || playing.wrapMode == WrapMode.ClampForever
					|| Time.time - playing.startedAt < playing.clip.length);
			}
		}
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string animation) { playing = this[animation]; playing.startedAt = Time.time; return true; }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void Stop() { playing = null; }
	}

	public class Renderer : Component
	{
		Material[] _materials;
		public bool enabled = true;
		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}
		public Material[] materials
		{
			get { return _materials ?? (_materials = new[] { new Material { name = name } }); }
			set { _materials = value; }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class CharacterController : Collider
	{
		// The stage's floor (scene art) is at y = 0.
		public bool isGrounded { get { return transform.position.y <= 0f; } }
		public void Move(Vector3 motion) { Vector3 p = transform.position + motion; transform.position = new Vector3(p.x, Mathf.Max(p.y, 0f), p.z); }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
	}
}
