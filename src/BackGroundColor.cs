using UnityEngine;
using System.Collections;

/// <summary>
/// On the stage's "Background" object: an attack's color effect tints the stage for a while.
/// </summary>
public class BackGroundColor : MonoBehaviour
{
	public Color m_Color = Color.black;

	public void PlayBGEffect(float endTime)
	{
		StopCoroutine("BGEffect");
		StartCoroutine("BGEffect", endTime);
	}

	private IEnumerator BGEffect(float endTime)
	{
		SetColor(m_Color);
		yield return new WaitForSeconds(endTime);
		SetColor(Color.gray);
	}

	private void SetColor(Color color)
	{
		foreach(Renderer render in GetComponentsInChildren<Renderer>())
			foreach(Material material in render.materials)
				material.SetColor("_Color", color);
	}
}
