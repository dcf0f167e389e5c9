using UnityEngine;

/// <summary>
/// Forwards a tab's activation to target by name. With no target, the main camera receives it.
/// </summary>
public class TabEvent : MonoBehaviour 
{
	// Target game object to perform notification on
	public GameObject target;

	/// <summary>
	/// Only activation sends the message, and a missing receiver is ignored.
	/// </summary>
	private void OnActivate (bool isActive)
	{
		if (isActive)
		{
			if(target == null)
			{
				Camera.mainCamera.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// Function to call when the tab is pressed
	public string functionName;
}
