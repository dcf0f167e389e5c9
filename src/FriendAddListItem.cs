/*
 * Fills one friend row and handles sending a heart message to that friend. SetItemText hides the
 * send button for friends who block messages and starts the countdown while a gift cooldown
 * remains. AddBtn opens a confirmation naming HearSendOk as its handler. HearSendOk starts
 * HearSend, which shows loading and sends the message after half a second.
 */
using System.Collections;

using UnityEngine;
using Protocol;

using System;

public class FriendAddListItem : MonoBehaviour
{
    public UILabel     m_NameText;
    public UILabel     m_MessageText;
    public UILabel     m_HeartTimeText;
    public GameObject  m_TimeImage;
    public GameObject m_Btn;
    public UITexture m_Photo;

    public neighbor_info m_User_info;

    public void SetItemText(neighbor_info Info)
    {
        m_TimeImage.SetActive(false);
        m_HeartTimeText.text = string.Empty;
        m_User_info = Info;
        m_NameText.text = m_User_info.m_Nickname + TableManager.instance.GetString(34);

        if (m_User_info.m_message_blocked)			//하트선물 체크
        {
            m_Btn.SetActive(false);			
        }
        else if (0 < m_User_info.m_GiftHeartRemainTime)
        {
            TimeCount();
        }

        m_MessageText.text = TableManager.instance.GetMessage(709);
    }

    public void AddBtn()
    {
        MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 103, gameObject, "HearSendOk");
    }

    private void HearSendOk()
    {
        StartCoroutine("HearSend");
    }

    IEnumerator HearSend()
    {
        MessageBox.CallLoading();
        yield return new WaitForSeconds(0.5f);
        KaKaoMgr.FriendSendMessage(m_User_info.m_ID, MyInfoMgr.instance.Nickname + TableManager.instance.GetMessage(601), "android", "phone", string.Empty);
    }

    public void TimeCount()
    {
        m_Btn.SetActive(false);
        m_TimeImage.SetActive(true);
        StartCoroutine("HeartTime");
    }

    IEnumerator HeartTime()
    {        
        // The remaining seconds are the stored cooldown minus the time since m_CurrTime, read from
        // MyInfoMgr.FriendList by ID rather than from m_User_info. For example, 4000 stored with
        // 100 elapsed gives 3900.
        double CurrTime = MyInfoMgr.instance.FriendList[m_User_info.m_ID].m_GiftHeartRemainTime - (DateTime.Now - MyInfoMgr.instance.FriendList[m_User_info.m_ID].m_CurrTime).TotalSeconds;
        m_HeartTimeText.text = TimeConvert.Convert((int)CurrTime);

        if (0 <= CurrTime)
        {
            // Above an hour the display refreshes each minute, otherwise each second. Each pass
            // starts a new copy of this coroutine until the time runs out and the button returns.
            if (3600 < CurrTime)
            {
                yield return new WaitForSeconds(60.0f);
            }
            else
            {
                yield return new WaitForSeconds(1.0f);
            }
            StartCoroutine("HeartTime");
        }
        else
        {
            m_TimeImage.SetActive(false);
            m_Btn.SetActive(true);
        }
    }
}
