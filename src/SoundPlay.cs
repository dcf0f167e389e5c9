/*
 * On Start, plays audioClip once via NGUITools at volume and pitch, if set.
 */
using UnityEngine;

public class SoundPlay : MonoBehaviour 
{
	public AudioClip audioClip;
	public float volume = 1.0f;
	public float pitch = 1.0f;

	void Start () 
	{
		if (audioClip != null)
			NGUITools.PlaySound(audioClip, volume, pitch);
	}
}
