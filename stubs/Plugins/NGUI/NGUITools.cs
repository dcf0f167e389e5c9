// Stands in for NGUI's NGUITools (with the project's background-music additions): files in
// Application.persistentDataPath, widget colliders, and sound calls that play nothing (no audio device).
using System.IO;
using UnityEngine;

public static class NGUITools
{
	public static float soundVolume = 1f;

	public static byte[] Load(string fileName)
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		return File.Exists(path) ? File.ReadAllBytes(path) : null;
	}

	/// <summary>Null bytes delete the file.</summary>
	public static bool Save(string fileName, byte[] bytes)
	{
		string path = Path.Combine(Application.persistentDataPath, fileName);
		if (bytes == null)
		{
			if (File.Exists(path))
				File.Delete(path);
			return true;
		}
		File.WriteAllBytes(path, bytes);
		return true;
	}

	public static void PlaySound(AudioClip clip) { }
	public static void PlaySound(AudioClip clip, float volume, float pitch) { }

	public static void PlayBgm(AudioClip clip) { }
	public static void StopBgm() { }
	public static void SetBgm(bool on) { }

	public static void AddWidgetCollider(GameObject go)
	{
		if (go.GetComponent<BoxCollider>() == null)
			go.AddComponent<BoxCollider>();
	}
}
