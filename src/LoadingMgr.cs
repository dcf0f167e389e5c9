/*
 * On awake, reports the loading scene, then gathers message ids counting up from 1000 and shows
 * one at random as the tip text, or an empty tip if none exist.
 */
using UnityEngine;

public class LoadingMgr : MonoBehaviour
{
    public UILabel m_TipText;

    private System.Collections.Generic.List<int> m_Text = new System.Collections.Generic.List<int>();

    void Awake()
    {
        SendPacket.instance.ReportRefresh(eSceneType.eSceneType_Loading);
        // The first missing id ends the scan, so ids after a gap are never used; at most 100 ids
        // (1000–1099) are collected.
        for (int i = 1000; i < 1100; i++)
        {
            if (TableManager.instance.m_MessageTable.m_MessageTable.ContainsKey(i) == true)
                m_Text.Add(i);
            else
                break;
        }
        if (m_Text.Count > 0)
            m_TipText.text = TableManager.instance.GetMessage(m_Text[Random.Range(0, m_Text.Count)]);
        else
            m_TipText.text = string.Empty;
    }
}
