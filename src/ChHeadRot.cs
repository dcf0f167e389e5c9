/*
 * Tilts this transform around its z axis by its height difference to the matching ChHeadRot on the
 * player's target object, only while game play is on.
 */
using UnityEngine;

public class ChHeadRot : MonoBehaviour {
	Transform m_EnermyPos;

	void Start () {
	}
	
	void LateUpdate () {
		if(!MyInfoMgr.instance.m_bGamePlay)
			return;

		if(m_EnermyPos == null)
		{
			// If the target has no such component the script disables itself; the frame that finds
			// one only stores it.
			if(transform.root.gameObject.GetComponent<PlayerScript>().targetobject.GetComponentInChildren<ChHeadRot>()==null)
			{
				enabled = false;
				return;
			}
			
			m_EnermyPos = transform.root.gameObject.GetComponent<PlayerScript>().targetobject.GetComponentInChildren<ChHeadRot>().transform;
			return;
		}

		// The tilt is added every frame: a target 0.5 units higher adds 10 degrees per frame.
		if(Time.timeScale > 0)
			transform.eulerAngles += Vector3.forward * ((m_EnermyPos.position.y - transform.position.y)*20.0f);
	}
}
