/*
 * Shows a damage number as one sprite per character, then moves it and removes it. Awake schedules
 * destruction one second out, and SetDamage lays out the digits and the background. DamageFontMove
 * starts the position tween 0.2 seconds later.
 */
using System.Collections;

using UnityEngine;

public class DamageFont : MonoBehaviour
{
    public GameObject m_DamageBg;
    public UISprite[] m_DamageFont = new UISprite[6];

    private void Awake()
    {
        DestroyObject(gameObject, 1.0f);
    }

    /// <summary>
    /// With bRight, the layout builds leftward from the last character; otherwise it builds
    /// rightward from the first. Characters are 35 units apart, and the background sits at half the
    /// total width.
    /// </summary>
    public void SetDamage(string strDamage, bool bCubic, bool bRight = false)
    {
        if (bRight)
        {
            for (int i = 0; i < strDamage.Length; ++i)
            {
                // Example "123": '3' goes to slot 2 at x 0, '2' to slot 1 at -35, '1' to slot 0 at
                // -70, and the background to -52.5.
                m_DamageFont[strDamage.Length - i - 1].gameObject.SetActive(true);
                if (strDamage[strDamage.Length - i - 1].ToString() == ".")
                {
                    m_DamageFont[strDamage.Length - i - 1].spriteName = "ff_text_hit_effect_back_dot";
                }
                else
                {
                    m_DamageFont[strDamage.Length - i - 1].spriteName = "ff_text_hit_effect_back_" + strDamage[strDamage.Length - i - 1];
                }

                m_DamageFont[strDamage.Length - i - 1].MakePixelPerfect();
                m_DamageFont[strDamage.Length - i - 1].transform.localPosition = Vector3.left * 35.0f * i;
            }
            m_DamageBg.transform.localPosition = Vector3.left * 17.5f * strDamage.Length;
        }
        else
        {
            for (int i = 0; i < strDamage.Length; ++i)
            {
                m_DamageFont[i].gameObject.SetActive(true);
                if (strDamage[i].ToString() == ".")
                {
                    m_DamageFont[i].spriteName = "ff_text_hit_effect_back_dot";
                }
                else
                {
                    m_DamageFont[i].spriteName = "ff_text_hit_effect_back_" + strDamage[i];
                }

                m_DamageFont[i].MakePixelPerfect();
                m_DamageFont[i].transform.localPosition = Vector3.right * 35.0f * i;
            }
            m_DamageBg.transform.localPosition = Vector3.right * 17.5f * strDamage.Length;
        }

        
        // bCubic only decides whether the background shows.
        m_DamageBg.SetActive(bCubic);
        StartCoroutine("DamageFontMove");
    }

    IEnumerator DamageFontMove()
    {
        yield return new WaitForSeconds(0.2f);
        GetComponent<TweenPosition>().Play(true);
    }
}
