/*
 * Shows the player's currency totals and a scrolling list of badge purchase entries. Update checks
 * MyInfoMgr every frame and rewrites a label only when its cached value has changed. OnEnable
 * seeds both caches, loads the banner and rebuilds the list through SetBadgeList, which creates
 * one CoinListItemUI per badge table row and hands it that row's index.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

using Nettention.Proud;


public class SetCoinShop : MonoBehaviour {

    public UILabel m_GoldText;
    public UILabel m_CashText;

    /// <summary>
    /// When true, the gold label follows Badge instead of Point; OnEnable still seeds from Point,
    /// so the first Update rewrites the label if the two differ.
    /// </summary>
    public bool m_bBadge = false;
    int m_Point = 0;
    int m_Medal = 0;

    public GameObject[] m_BannerObj = new GameObject[2];

    public UIDraggablePanel m_Panel = null;
    public UIGrid m_Grid = null;

    /// <summary>
    /// Keeps every row created by SetBadgeList so that the next rebuild can destroy them.
    /// </summary>
    System.Collections.ArrayList m_UIList = new System.Collections.ArrayList();

	void Update () {
        if (m_bBadge == true)
        {
            if (m_Point != MyInfoMgr.instance.Badge)
            {
                m_Point = MyInfoMgr.instance.Badge;
                // The format groups thousands and keeps a final digit, so 1234567 shows as
                // 1,234,567 and 0 shows as 0.
                m_GoldText.text = string.Format("{0:#,###,###0}", m_Point);
            }
        }
        else
        {
		    if( m_Point != MyInfoMgr.instance.Point )
            {
                m_Point = MyInfoMgr.instance.Point;
                m_GoldText.text = string.Format("{0:#,###,###0}", m_Point);
            }
        }

        if( m_Medal != MyInfoMgr.instance.Medal )
        {
            m_Medal = MyInfoMgr.instance.Medal;
            m_CashText.text = string.Format("{0:#,###,###0}", m_Medal);
        }
	}

    void OnEnable()
    {
        m_Point = MyInfoMgr.instance.Point;
        m_Medal = MyInfoMgr.instance.Medal;

        m_GoldText.text = string.Format("{0:#,###,###0}", m_Point);
        m_CashText.text = string.Format("{0:#,###,###0}", m_Medal);

        StartCoroutine(TableManager.instance.SetBannerLoad("BadgeBanner", m_BannerObj));
        StartCoroutine("SetBadgeList");
    }

    public IEnumerator SetBadgeList()
    {
        foreach (GameObject Obj in m_UIList)
        {
            GameObject.DestroyObject(Obj);
        }

        m_UIList.Clear();

        // Destroyed objects are only removed at the end of the frame, so waiting one frame keeps
        // the old rows out of the grid's next layout.
        yield return null;

        object objListItemUI = Resources.Load("UI/CoinListItemUI");

        if (objListItemUI != null)
        {
            foreach (KeyValuePair<int, BadgeTable> Data in TableManager.instance.m_BadgeTable.m_BadgeTable)
            {
                GameObject ObjItem = Instantiate((GameObject)objListItemUI) as GameObject;
                ObjItem.transform.parent = m_Grid.transform;

                // Parenting keeps the world transform, so the local values are reset before
                // Reposition lays the row out.
                ObjItem.transform.localPosition = Vector3.zero;
                ObjItem.transform.localScale = Vector3.one;
                ObjItem.transform.localRotation = Quaternion.identity;

                ObjItem.GetComponent<SetCoinUI>().SetBadge(Data.Value.m_iIndex);

                m_UIList.Add(ObjItem);
            }
        }

        m_Panel.ResetPosition();
        m_Grid.Reposition();
    }
}
