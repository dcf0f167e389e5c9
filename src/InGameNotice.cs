/*
 * Scrolls the current in-game notice leftward at 80 units a second, then destroys itself and
 * clears the manager's reference once the text has passed. It survives scene loads.
 */
using UnityEngine;

public class InGameNotice : MonoBehaviour
{
    public UILabel m_NoticeText;
    public Transform m_Notice;

    private bool m_bPlay;
    private int m_iTextLength;
    private Vector3 m_vStartPos = Vector3.right * 480 + Vector3.back * 10;
    private float m_fSpeed = 80;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    public void NoticePlay()
    {
        m_NoticeText.text = MyInfoMgr.instance.m_strInGameNotice;
        m_Notice.localPosition = m_vStartPos;
        m_bPlay = true;
        m_iTextLength = MyInfoMgr.instance.m_strInGameNotice.Length * 25;
    }

    void Update()
    {
        if (m_bPlay)
        {
            // Width is estimated at 25 units per character: a 10-character notice ends below 480 -
            // 960 - 250 = -730, about 15 seconds after starting at 480.
            if (m_Notice.localPosition.x < m_vStartPos.x - 960 - m_iTextLength) 
            {
                m_bPlay = false;
				DestroyObject(this.gameObject);
                MyInfoMgr.instance.m_InGameNotice = null;
            }
            m_Notice.localPosition += Vector3.left * m_fSpeed * Time.deltaTime;
        }
    }
}
