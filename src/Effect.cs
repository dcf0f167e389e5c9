/*
 * Caches the child Animation components on Start, and InitFxAni restarts them all. Update
 * deactivates the object in the first frame in which none of them is playing.
 */
using UnityEngine;

public class Effect : MonoBehaviour {
    private Animation[] ChildAni;
    
	void Start () {
        ChildAni = GetComponentsInChildren<Animation>();
	}	

    void Update()
    {
        foreach (Animation CurrAni in ChildAni)
        {
            if (CurrAni.isPlaying)
                return;
        }
        gameObject.SetActive(false);
    }

    public void InitFxAni()
    {
        foreach (Animation CurrAni in ChildAni)
        {
            CurrAni.Play();
        }
    }
}
