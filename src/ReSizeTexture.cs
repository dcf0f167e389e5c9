/*
 * Stretches the object's x scale by the camera aspect divided by 1.5 on every frame, starting from
 * the original scale; a 16:9 screen gives about 1.19 times the width.
 */
using UnityEngine;

public class ReSizeTexture : MonoBehaviour {
	public bool m_bWidth;
	
	private Vector3 m_LocalScale;
	private Vector3 m_vScale;
	private float m_fSize;
	
	void Awake()
	{
		m_LocalScale = gameObject.transform.localScale;
	}
	
	void Start () {
		m_fSize = Camera.main.aspect / 1.5f;
		ReSize();
	}
	
	void ReSize()
	{
		m_vScale = m_LocalScale;
		
		m_vScale.x = m_vScale.x * m_fSize;
		gameObject.transform.localScale = m_vScale;
	}
	
	void Update()
	{
		ReSize();
	}
}
