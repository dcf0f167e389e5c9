/*
 * Quits the application about 0.01 seconds after this scene starts.
 */
using UnityEngine;
using System.Collections;

public class QuitScene : MonoBehaviour {
	
	void Start()
	{
		StartCoroutine(GameQuit());
	}
	
	IEnumerator GameQuit()
	{
	 	yield return new WaitForSeconds(0.01f);
		Application.Quit();
	}
}
