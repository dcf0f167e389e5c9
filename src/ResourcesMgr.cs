/*
 * Pools effect objects by prefab name. SpawnFx reuses an inactive pooled instance or instantiates
 * a new one, and Update moves instances that have been deactivated back into the reusable list.
 * m_FxObjList holds every instance created, m_FxActiveObjList holds the inactive ones ready for
 * reuse, and destroying the manager destroys all instances.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcesMgr : MonoBehaviour
{	
	[HideInInspector]
	public List<GameObject> m_FxObjList = new List<GameObject>();
	/// <summary>
	/// Holds instances that are inactive and free to reuse; SpawnFx takes from it and Update adds
	/// to it.
	/// </summary>
	[HideInInspector]
	public List<GameObject> m_FxActiveObjList = new List<GameObject>();					
	
	private static ResourcesMgr s_Instance = null; 
    public static ResourcesMgr instance
    {
        get
        {
            if( s_Instance == null )
            {
                s_Instance = FindObjectOfType( typeof(ResourcesMgr) ) as ResourcesMgr;
            }
    
            if( s_Instance == null )
            {
                GameObject obj = new GameObject("ResourcesMgr");
                s_Instance = obj.AddComponent(typeof(ResourcesMgr)) as ResourcesMgr;
            }
        
            return s_Instance;
        }
    }
	
	
	void OnApplicationQuit()
	{
		s_Instance = null;
	}
	
	/// <summary>
	/// Each frame, any created instance that has turned inactive and is not yet pooled is detached
	/// from its parent and added to the reuse list.
	/// </summary>
	void Update()
	{
		foreach( GameObject obj in m_FxObjList )
		{
			if( obj != null && !m_FxActiveObjList.Contains( obj ) )
			{
				if( !obj.activeSelf )
				{
					obj.transform.parent = null;
					m_FxActiveObjList.Add( obj );
				}
			}
		}
	}
	
	/// <summary>
	/// Pool lookup matches by name, which is why new instances get the prefab's exact name instead
	/// of Unity's "(Clone)" suffix.
	/// </summary>
	public GameObject SpawnFx( GameObject FxObj, Vector3 vPos, Quaternion Rot )
	{
		foreach( GameObject obj in m_FxActiveObjList )
		{
			if( obj.name == FxObj.name && !obj.activeSelf )
			{
				obj.SetActive( true );
				obj.transform.parent = null;
				obj.transform.position = vPos;
				obj.transform.rotation = Rot;
				// Returning right after Remove keeps the foreach from continuing over the changed
				// list.
				m_FxActiveObjList.Remove( obj );
				
				// Restarts playback through the first of PackedSprite, Effect or FxScript found on
				// the object.
				if( obj.GetComponent<PackedSprite>() != null )
					obj.GetComponent<PackedSprite>().PlayAnim(0);
				else if( obj.GetComponent<Effect>() != null )
					obj.GetComponent<Effect>().InitFxAni();
				else if( obj.GetComponent<FxScript>() != null )
					obj.GetComponent<FxScript>().Init();
				return obj;
			}
		}
		
		if( FxObj != null )
		{
			GameObject obj = Instantiate( FxObj, vPos, Rot ) as GameObject;
			if( obj != null )
			{
				obj.name = FxObj.name;
				m_FxObjList.Add( obj );
				return obj;
			}
			else
			{
				Debug.Log( " strFxName Instantiate Err : "+FxObj.name );
				return null;		
			}
		}
		return null;
	}
	
	public void DeleteMgr()
	{		
		ResourcesFxDelete();
		s_Instance = null;
	}
	
	/// <summary>
	/// Destroys every created instance and empties both lists.
	/// </summary>
	public void ResourcesFxDelete()
	{		
		m_FxActiveObjList.Clear();
		foreach( GameObject obj in m_FxObjList )
		{
			if( obj != null )
			{
				DestroyImmediate( obj );
			}
		}		
		m_FxObjList.Clear();
	}
	
	void OnDestroy()
	{				
		DeleteMgr();
	}
}
