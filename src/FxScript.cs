/*
 * Restarts every tween under this object, active or not, then shows it; FxEnd hides it again.
 */
using UnityEngine;

public class FxScript : MonoBehaviour
{
    public void Init()
    {
        UITweener[] Tweener = transform.GetComponentsInChildren<UITweener>(true);
        foreach (UITweener Item in Tweener)
        {
            Item.Reset();
            Item.Play( true );
        }
        gameObject.SetActive(true);
    }

    public void FxEnd()
    {
        gameObject.SetActive(false);
    }
}
