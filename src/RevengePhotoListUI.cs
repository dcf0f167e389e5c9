/*
 * Loads a list entry's photo only once it is in view, and starts a revenge match request against
 * that entry's user. SetItemText stores the entry and arms the visibility poll. Update then starts
 * a coroutine that waits 1.5 seconds and loads the image only if the photo is still inside the
 * drag panel's visible area; otherwise it re-arms the poll. The button handler enforces a
 * 30-second cooldown per user, kept in MyInfoMgr.VsTimeCount, and asks for confirmation. The
 * confirm callback sends the request and restamps that cooldown.
 */
using UnityEngine;
using System;
using Protocol;
using System.Collections;
using System.Collections.Generic;

public class RevengePhotoListUI : MonoBehaviour
{
    public UITexture m_Photo;   
    
    public string m_strID;

    private string m_strNickName;

    /// <summary>
    /// Set once the photo load has been issued, which stops all further visibility polling in
    /// Update.
    /// </summary>
    private bool m_bPhoto = false;
    /// <summary>
    /// Arms the poll in Update. It is cleared while the delayed check runs, so only one coroutine
    /// is pending at a time.
    /// </summary>
    private bool m_bPhotoing = false;

    private revenge_info m_Info;

    void OnDisable()
    {
        // The coroutine was started by its string name, and only a name-based stop can end it.
        // Re-arming lets the poll retry when the entry is enabled again.
        StopCoroutine("SetPhotoImage");
        m_bPhotoing = true;        
    }

    IEnumerator SetPhotoImage()
    {
        // The photo must stay visible through this delay, so entries scrolled past quickly never
        // trigger a load.
        yield return new WaitForSeconds(1.5f);

        if (this.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
        {
            TableManager.instance.LoadPhotoFile(m_Info.m_ID, m_Info.m_PhotoUrl, m_Photo);
            m_bPhoto = true;
        }
        else
        {
            m_bPhotoing = true;
        }
    }

    public void Update()
    {
        if (m_bPhoto == false)
        {
            if (m_bPhotoing)
            {
                if (this.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
                {
                    m_bPhotoing = false;
                    StartCoroutine("SetPhotoImage");
                }
            }
        }
    }

    public void SetItemText(revenge_info Info)
    {
        m_Info = Info;
        m_strID = Info.m_ID;
        m_strNickName = Info.m_NickName;
        m_bPhotoing = true;
    }

    public void SendRevengeBtn()
    {
        if (MyInfoMgr.instance.m_bLoading == true)
        {
            MessageBox.CallMessageBox(MessageBoxType.EVENT_OK, 70, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            return;
        }

        if (MyInfoMgr.instance.VsTimeCount.ContainsKey(m_strID) == true)
        {
            TimeSpan sec = System.DateTime.Now - MyInfoMgr.instance.VsTimeCount[m_strID];

            if (sec.TotalSeconds < 30)
            {
                // The remainder is truncated: 12.4 seconds elapsed gives (int)17.6 = 17 seconds
                // shown.
                int iRemain = (int)(30 - sec.TotalSeconds);
                MessageBox.CallMessageBox(MessageBoxType.OK, 725, null, string.Empty, string.Empty, iRemain.ToString(), string.Empty, string.Empty);
                return;
            }
        }

        // Confirming the dialog invokes SendRevenge on this object with the stored ID.
        MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 201, this.gameObject, "SendRevenge", string.Empty, m_strNickName, string.Empty, string.Empty);
    }

    public void SendRevenge()
    {
        if (SendPacket.instance.RequestLadderMatch(true, m_strID) == true)
        {
            MyInfoMgr.instance.BattleUserName = m_strID;
            MyInfoMgr.instance.m_bRevenge = true;

            MyInfoMgr.instance.m_bWoldLeague = true;

            // The cooldown is stamped only when the request call returns true, so a refused
            // request leaves the user free to retry at once.
            if (MyInfoMgr.instance.VsTimeCount.ContainsKey(m_strID) == false)
            {
                MyInfoMgr.instance.VsTimeCount.Add(m_strID, System.DateTime.Now);
            }
            else
            {
                MyInfoMgr.instance.VsTimeCount[m_strID] = System.DateTime.Now;
            }

            MessageBox.CallMessageBoxE(202, string.Empty, 12f, true, true);
        }
    }    
}       
