// Stands in for Unity's engine: assets (TextAsset, textures, materials, clips), Resources, AssetBundle, WWW and Caching.
// Files come from the data folder: <data>/Resources for Resources.Load, <data>/cdn for every URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal byte[] data = new byte[0];
		public string text { get { return WWW.Decode(data); } }
	}

	public class Texture : Object { }

	public enum TextureFormat { ARGB32 = 5 }

	public class Texture2D : Texture
	{
		byte[] image = new byte[0];
		public Texture2D(int width, int height) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		public bool LoadImage(byte[] data) { image = data ?? new byte[0]; return true; }
		public void Apply(bool updateMipmaps) { }
		public byte[] EncodeToPNG() { return image; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		internal Material() { }
		public Material(Shader shader) { }
		public Texture mainTexture { get; set; }
		public void SetColor(string propertyName, Color color) { }
		public void SetTexture(string propertyName, Texture texture) { if (propertyName == "_MainTex") mainTexture = texture; }
	}

	public class Font : Object { }
	public class AudioClip : Object { }

	public class AnimationClip : Object
	{
		public float length { get; internal set; }   // blank clips: 0, unless a written prefab gives it
	}

	public static class Resources
	{
		// A file <data>/Resources/<path>.<ext> gives an asset by its extension (.txt/.xml/.bytes a TextAsset, .png/.jpg a Texture2D,
		// .mat a Material, .wav/.ogg an AudioClip); without one the path stands for a prefab: a blank placeholder GameObject.
		// A .prefab file names the scripts on the prefab's root, one a line.
		public static Object Load(string path)
		{
			string file = Data.Find(Path.Combine(Host.DataPath, "Resources", path));
			path = Path.GetFileName(path);
			switch (file == null ? "" : Path.GetExtension(file).ToLowerInvariant()) {
				case "": return Placeholders.Asset(path, typeof(GameObject));
				case ".prefab":
					var prefab = (GameObject)Placeholders.Asset(path, typeof(GameObject));
					foreach (string script in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0))
						prefab.AddComponent(Placeholders.Script(script));
					return prefab;
				case ".png": case ".jpg": var t = new Texture2D(2, 2) { name = path }; t.LoadImage(File.ReadAllBytes(file)); return t;
				case ".mat": return Placeholders.Asset(path, typeof(Material));
				case ".wav": case ".ogg": case ".mp3": return Placeholders.Asset(path, typeof(AudioClip));
				default: return new TextAsset { name = path, data = File.ReadAllBytes(file) };
			}
		}
	}

	static class Data
	{
		// <pathWithoutExtension>.* when such a file exists
		internal static string Find(string path)
		{
			string dir = Path.GetDirectoryName(path);
			return Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault() : null;
		}
	}

	// A bundle is a folder: each asset is a file named after the asset.
	public class AssetBundle : Object
	{
		readonly string folder;
		internal AssetBundle(string folder) { this.folder = folder; name = Path.GetFileName(folder); }

		// A prefab: written in <folder>/mainAsset.json (the scripts on its root and their inspector values), else blank.
		public Object mainAsset
		{
			get {
				string file = Path.Combine(folder, "mainAsset.json");
				return File.Exists(file) ? Placeholders.Written(name, File.ReadAllText(file)) : Placeholders.Asset(name, typeof(GameObject));
			}
		}
		public Object Load(string name) { return Load(name, typeof(GameObject)); }
		public Object Load(string name, Type type)
		{
			string file = Path.Combine(folder, name + ".txt");
			if (File.Exists(file)) return new TextAsset { name = name, data = File.ReadAllBytes(file) };
			return type == typeof(TextAsset) ? null : Placeholders.Asset(Path.GetFileName(name), type);
		}
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	// A URL is served from <data>/cdn by the longest tail of its path that exists there (a file, or a folder for a bundle).
	public class WWW : IDisposable
	{
		readonly string path;
		AssetBundle bundle;

		public WWW(string url)
		{
			path = Resolve(url);
			if (path == null) Debug.Log("WWW: not found " + url);
		}

		static string Resolve(string url)
		{
			string p = url.Split('?', '#')[0];
			if (p.StartsWith("file://") && (File.Exists(p.Substring(7)) || Directory.Exists(p.Substring(7)))) return p.Substring(7);
			int scheme = p.IndexOf("://", StringComparison.Ordinal);
			IEnumerable<string> parts = (scheme >= 0 ? p.Substring(scheme + 3) : p).Split('/');
			if (scheme >= 0) parts = parts.Skip(1);
			string[] segments = parts.Where(s => s != "").Select(Uri.UnescapeDataString).ToArray();
			for (int i = 0; i < segments.Length; i++) {
				string candidate = Path.Combine(new[] { Host.DataPath, "cdn" }.Concat(segments.Skip(i)).ToArray());
				if (File.Exists(candidate) || Directory.Exists(candidate)) return candidate;
			}
			return null;
		}

		internal static string Decode(byte[] data) { return Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); }

		public string error { get { return path == null ? "404 Not Found" : null; } }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public byte[] bytes { get { return path != null && File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]; } }
		public string text { get { return Decode(bytes); } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public AssetBundle assetBundle
		{
			get {
				if (bundle == null && path != null && Directory.Exists(path)) bundle = new AssetBundle(path);
				return bundle;
			}
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			var www = new WWW(url);
			if (www.error == null) Caching.cached.Add(url + "#" + version);
			return www;
		}

		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }

		public void Dispose() { }
	}

	public static class Caching
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();
		public static bool CleanCache() { cached.Clear(); return true; }
		public static bool IsVersionCached(string url, int version) { return cached.Contains(url + "#" + version); }
	}
}
