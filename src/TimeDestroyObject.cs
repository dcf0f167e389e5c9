/*
 * Destroys its own GameObject m_fTime seconds after Start runs.
 */
using UnityEngine;

public class TimeDestroyObject : MonoBehaviour {

	public float m_fTime;

	void Start () {
		DestroyObject( gameObject, m_fTime );
	}

}
