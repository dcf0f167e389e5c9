/*
 * Shows one friend row in a scrolling list: name, win/loss text, ladder rank, medal counts, ping,
 * online state and a heart-gift button. SetItemText stores the friend record and fills every label
 * from it and from the shared MyInfoMgr tables, which must already hold an entry for that friend's
 * ID. Update and SetPhotoImage load the photo only once the row has been visible in its panel long
 * enough. Button handlers open confirm boxes that are handed this object and a handler name
 * (UserItemMatch, UserMatch, HearSendOk), and those handlers send the match or heart requests.
 */
using UnityEngine;
using System.Collections;
using Protocol;
using System;
using System.Globalization;

public class FriendListItem : MonoBehaviour
{
    public UISlicedSprite m_BgImage;
    public UILabel m_NameText;
    public UILabel m_ScoreText;
    public UILabel m_WinPoint;
    public UILabel m_HeartTimeText;
    public UILabel m_PingTimeText;
    public UILabel m_GoldCountText;
    public UILabel m_SilverCountText;
    public UILabel m_BronzeCountText;
    public UITexture m_Photo;
    public UnityEngine.GameObject[] m_RankObj = new UnityEngine.GameObject[3];
    public UISprite m_PingImage;
    public UISprite m_HeartBtn;
    /// <summary>
    /// Set by SetItemText; OnEnable refreshes nothing while it is still null, so a row enabled
    /// before its first SetItemText keeps its prefab state.
    /// </summary>
    public neighbor_info m_User_info;
    public GameObject m_VsBtn;

    /// <summary>
    /// Last value from SetPing, already clamped to 999; SetPingImage picks the signal sprite from
    /// it.
    /// </summary>
    long m_PingTime;

    /// <summary>
    /// Caps on how many characters after the nickname prefix SetName keeps before cutting: 4 for
    /// letters and digits only, 3 for other-letter (Hangul-type) or mixed names.
    /// </summary>
    private const short cMAX_ALPHABET = 4;
    private const short cMAX_HANGUL = 3;

    /// <summary>
    /// True once the photo load has been issued; after that Update stops checking visibility for
    /// good.
    /// </summary>
    bool m_bPhoto = false;
    /// <summary>
    /// A photo attempt is pending: Update starts SetPhotoImage when this is true and the row is
    /// visible. SetItemText, OnDisable and a failed visibility check all set it back to true.
    /// </summary>
    bool m_bPhotoing = false;

    void OnDisable()
    {
        // Stops a pending photo delay and re-arms the flag, so the visibility check runs again
        // once the row is shown.
        StopCoroutine("SetPhotoImage");
        m_bPhotoing = true;
    }

    /// <summary>
    /// Waits 1.5 s and checks visibility again so rows that only scroll past do not start loads. If
    /// still visible the load is issued and m_bPhoto blocks further tries; otherwise m_bPhotoing is
    /// reset so Update retries.
    /// </summary>
    IEnumerator SetPhotoImage()
    {
        yield return new WaitForSeconds(1.5f);

        if (this.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
        {
            TableManager.instance.LoadPhotoFile(m_User_info.m_ID, m_User_info.m_Image_url, m_Photo);
            m_bPhoto = true;
            yield break;
        }
        else
        {
            m_bPhotoing = true;
            yield break;
        }
    }

    void Update()
    {
        if (false == m_bPhoto)
        {
            if (m_bPhotoing)
            {
                if (this.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
                {
                    // Cleared before starting the coroutine so Update does not start a second one
                    // on the next frame while the 1.5 s wait runs.
                    m_bPhotoing = false;
                    StartCoroutine("SetPhotoImage");
                }
            }
        }
    }

    public void ReSetUI()
    {
        SetItemText(m_User_info);
    }

    public void SetItemText(neighbor_info Info)
    {
        // The ping text is cleared here and filled only by SetPing.
        m_PingTimeText.text = string.Empty;

        m_User_info = Info;

        SetHeartImage();

        SetName(m_User_info.m_Nickname);

        // Format is wins, table string 29, a space, losses, table string 30.
        m_ScoreText.text = m_User_info.m_iWinCount.ToString() + TableManager.instance.GetString(29) + " " +
        m_User_info.m_iLoseCount.ToString() + TableManager.instance.GetString(30);
        m_WinPoint.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.FriendScoreList[Info.m_ID].m_LadderRank);

        // A medal count above zero turns its label yellow; this method never sets the colour back,
        // so a count of zero keeps whatever colour the label already had.
        if (MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_GoldMedal > 0)
            m_GoldCountText.color = new Color(255f / 255f, 251f / 255f, 0f / 255f);
        if (MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_SilverMedal > 0)
            m_SilverCountText.color = new Color(255f / 255f, 251f / 255f, 0f / 255f);
        if (MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_BronzeMedal > 0)
            m_BronzeCountText.color = new Color(255f / 255f, 251f / 255f, 0f / 255f);

        m_GoldCountText.text = MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_GoldMedal.ToString();
        m_SilverCountText.text = MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_SilverMedal.ToString();
        m_BronzeCountText.text = MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_BronzeMedal.ToString();

        SetOnLine();

		// Arms the lazy photo load for this friend; Update starts it once the row is visible.
		m_bPhotoing = true;
    }

    public void SetHeartImage()
    {
        m_HeartTimeText.text = string.Empty;

        // The player's own row reads the player's own SaveOption, while other rows read the
        // friend's options from App_FriendList, which must contain that ID.
        if (m_User_info.m_ID == MyInfoMgr.instance.ID)
        {
            if ((MyInfoMgr.instance.SaveOption & (long)MyInfoMgr.OPTION.BLOCKMESSAGE) != 0 || (m_User_info.m_message_blocked))
            {
                m_HeartBtn.spriteName = "coin_off_me";
            }
            else
            {
                m_HeartBtn.spriteName = "coin_on_me";
            }
        }
        else
        {
            if ((MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_SaveOption & (long)MyInfoMgr.OPTION.BLOCKMESSAGE) != 0 || (m_User_info.m_message_blocked))
            {
                m_HeartBtn.spriteName = "coin_off";
            }
            else
            {
                // While a gift cooldown is running the button shows the wait sprite and HeartTime
                // keeps counting the text down.
                if (MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_GiftHeartRemainTime > 0)
                {
                    m_HeartBtn.spriteName = "coin_wait";
                    StartCoroutine("HeartTime");
                }
                else
                {
                    m_HeartBtn.spriteName = "coin_on";
                }
            }
        }
    }

    public void VsBtn()
    {
        if (true == m_User_info.m_Online)
        {
            if (m_User_info.m_ID == MyInfoMgr.instance.ID)
                return;

            // A friend who blocks matches gets no response at all, unlike the heart check below,
            // which shows a message box.
            if ((MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_SaveOption & (long)MyInfoMgr.OPTION.BLOCKMATCH) != 0)
                return;

            if (MyInfoMgr.instance.m_iHeartCount <= 0)
            {
                // 하트를 보내라
                MessageBox.CallMessageBox(MessageBoxType.OK, (int)MESSAGE_TYPE.MESSAGE_TYPE_HEART, null);
                return;
            }

            if (MyInfoMgr.instance.VsTimeCount.ContainsKey(m_User_info.m_ID))
            {
                // A 30-second cooldown per friend, measured from the time UserItemMatch stored.
                // For example, 12.4 s since the last request gives fDiff 12.4 and iDiff (int)17.6
                // = 17 seconds, which is shown to the player.
                double fDiff = (System.DateTime.Now - MyInfoMgr.instance.VsTimeCount[m_User_info.m_ID]).TotalSeconds;
                if (fDiff < 30)
                {
                    int iDiff = (int)(30 - fDiff);

                    MessageBox.CallMessageBox(MessageBoxType.OK, (int)MESSAGE_TYPE.MESSAGE_TYPE_FREIND_MATCH_COUNT, null, "", "", iDiff.ToString(), "", "");
                    return;
                }
            }

            if (null != m_User_info.m_Nickname)
            {
            	// On OK the box is meant to reach UserItemMatch on this object; the nickname goes
            	// in as a text argument when there is one.
            	MessageBox.CallMessageBox( MessageBoxType.OKCANEL, (int)MESSAGE_TYPE.MESSAGE_TYPE_VSMATCHREQUEST, gameObject, "UserItemMatch", "", ( string )m_User_info.m_Nickname, "", "" );
    		}
    		else
    		{
    			MessageBox.CallMessageBox( MessageBoxType.OKCANEL, (int)MESSAGE_TYPE.MESSAGE_TYPE_VSMATCHREQUEST, gameObject, "UserItemMatch", "", "", "", "" );
    		}
        }
        else
        {
            // 오프라인이다
            return;
        }
    }

    /// <summary>
    /// Practice version of VsBtn. It has no 30-second cooldown, and on OK it reaches UserMatch,
    /// which sends PLAY_MODE_TEST.
    /// </summary>
    public void PracticeVsBtn()
    {
        if (true == m_User_info.m_Online)
        {
            if (m_User_info.m_ID == MyInfoMgr.instance.ID)
                return;

            if ((MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_SaveOption & (long)MyInfoMgr.OPTION.BLOCKMATCH) != 0)
                return;

            if (MyInfoMgr.instance.m_iHeartCount <= 0)
            {
                // 하트를 보내라
                MessageBox.CallMessageBox(MessageBoxType.OK, (int)MESSAGE_TYPE.MESSAGE_TYPE_HEART, null);
            }

            if ( null != m_User_info.m_Nickname )
            {
            	MessageBox.CallMessageBox( MessageBoxType.OKCANEL, (int)MESSAGE_TYPE.MESSAGE_TYPE_VSPRACTICEREQUEST, gameObject, "UserMatch", "", ( string )m_User_info.m_Nickname, "", "" );
    		}
    		else
    		{
    			MessageBox.CallMessageBox( MessageBoxType.OKCANEL, (int)MESSAGE_TYPE.MESSAGE_TYPE_VSPRACTICEREQUEST, gameObject, "UserMatch", "", "", "", "" );
    		}
        }
        else
        {
            // 오프라인이다
            return;
        }
    }

    public void UserItemMatch()
    {
        // Match state and the cooldown time are stored only when the send reports success; the
        // wait box is given a 12-second timeout.
        if (true == SendPacket.instance.SendMsg_Usermatch(m_User_info.m_ID, (byte)PLAY_MODE.PLAY_MODE_BATTLE))
        {
            // 배틀타입으로
            MyInfoMgr.instance.m_byMatchType = (byte)PLAY_MODE.PLAY_MODE_BATTLE;
            MyInfoMgr.instance.BattleUserName = m_User_info.m_ID;

            // Adds the time the first time and overwrites it on later requests, so VsBtn's
            // cooldown always counts from the newest request.
            if (!MyInfoMgr.instance.VsTimeCount.ContainsKey(m_User_info.m_ID))
            {
                MyInfoMgr.instance.VsTimeCount.Add(m_User_info.m_ID, System.DateTime.Now);
            }
            else
            {
                MyInfoMgr.instance.VsTimeCount[m_User_info.m_ID] = System.DateTime.Now;
            }

            MessageBox.CallMessageBoxE((int)MESSAGE_TYPE.MESSAGE_TYPE_WAIT, "", 12.0f, true, true);
        }
    }

    public void UserMatch()
    {
        // Unlike UserItemMatch, this does not touch VsTimeCount, so practice requests never start
        // the battle cooldown.
        if (true == SendPacket.instance.SendMsg_Usermatch(m_User_info.m_ID, (byte)PLAY_MODE.PLAY_MODE_TEST))
        {
            // 연습타입으로
            MyInfoMgr.instance.m_byMatchType = (byte)PLAY_MODE.PLAY_MODE_TEST;
            MyInfoMgr.instance.BattleUserName = m_User_info.m_ID;

            MessageBox.CallMessageBoxE((int)MESSAGE_TYPE.MESSAGE_TYPE_WAIT, "", 12.0f, true, true);
        }
    }

    public void HeartBtn()
    {
        // On the player's own row the button flips the BLOCKMESSAGE bit in SaveOption, updates the
        // sprite to match and sends the new options to the server.
        if (m_User_info.m_ID == MyInfoMgr.instance.ID)
        {
            if ((MyInfoMgr.instance.SaveOption & (long)MyInfoMgr.OPTION.BLOCKMESSAGE) != 0)
            {
                MyInfoMgr.instance.SaveOption = MyInfoMgr.instance.SaveOption & ~( uint )MyInfoMgr.OPTION.BLOCKMESSAGE;
                m_HeartBtn.spriteName = "coin_on_me";
            }
            else
            {
                MyInfoMgr.instance.SaveOption = MyInfoMgr.instance.SaveOption | (uint)MyInfoMgr.OPTION.BLOCKMESSAGE;
                m_HeartBtn.spriteName = "coin_off_me";
            }
            // Server Send
            SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
        }
        else
        {
            if ((MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_SaveOption & (long)MyInfoMgr.OPTION.BLOCKMESSAGE) != 0)
            {
                return;
            }

            if ((m_User_info.m_message_blocked))
            {
                return;
            }
            
            // The confirm box opens only when no cooldown remains. Blocked friends and rows still
            // cooling down are ignored silently.
            if (m_User_info.m_GiftHeartRemainTime <= 0)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, (int)MESSAGE_TYPE.MESSAGE_TYPE_HEART_REQUEST, this.gameObject, "HearSendOk", "", "", "", "");
            }
        }
    }

    void HearSendOk()
    {
        StartCoroutine("HearSend");
    }

    /// <summary>
    /// Shows the loading box, waits 0.5 s, then requests the gift. The third argument is true only
    /// when the friend's FriendScoreList score is exactly 0.
    /// </summary>
    IEnumerator HearSend()
    {
        MessageBox.CallLoading();

        yield return new WaitForSeconds(0.5f);

        if (MyInfoMgr.instance.FriendScoreList[m_User_info.m_ID].m_Score == 0)
            SendPacket.instance.RequestGiveHeart(m_User_info.m_ID, false, true);
        else
            SendPacket.instance.RequestGiveHeart(m_User_info.m_ID, false, false);
    }

    public void StartTimeCheck()
    {
        StartCoroutine("TimeCheck");
    }

    void OnEnable()
    {
        if (null != m_User_info)
        {
            SetOnLine();
            SetHeartImage();
        }
    }

    public void SetOnLine()
    {
        // Nothing changes for friends missing from App_FriendList, so the VS button and ping
        // widgets keep their previous state.
        if (MyInfoMgr.instance.App_FriendList.ContainsKey(m_User_info.m_ID))
        {
            if ((MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_SaveOption & (long)MyInfoMgr.OPTION.BLOCKMATCH) != 0)
            {
                m_VsBtn.SetActive(false);
                StopCoroutine("SetPingText");
                m_PingTimeText.gameObject.SetActive(false);
                m_PingImage.gameObject.SetActive(false);
            }
            else
            {
                // Without a match block, the VS button and both ping widgets follow the friend's
                // online flag together.
                m_VsBtn.SetActive(MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_Online);
                m_PingImage.gameObject.SetActive(MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_Online);
                m_PingTimeText.gameObject.SetActive(MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_Online);
            }
        }
    }

    /// <summary>
    /// Polls every 0.5 s by restarting itself until App_FriendList reports a cooldown above zero.
    /// It then copies that value into the row's record and hands over to HeartTime.
    /// </summary>
    IEnumerator TimeCheck()
    {
        if (MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_GiftHeartRemainTime > 0)
        {
            m_User_info.m_GiftHeartRemainTime = MyInfoMgr.instance.App_FriendList[m_User_info.m_ID].m_GiftHeartRemainTime;
            m_HeartBtn.spriteName = "coin_wait";
            StartCoroutine("HeartTime");
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            StartCoroutine("TimeCheck");
        }
    }

    IEnumerator HeartTime()
    {
        // Remaining seconds = stored cooldown minus the time passed since m_CurrTime. For example,
        // a cooldown of 4000 s with 100 s passed gives 3900, which is over an hour, so the next
        // refresh comes after 60 s; below 3600 it refreshes every second.
        double CurrTime = m_User_info.m_GiftHeartRemainTime - (System.DateTime.Now - m_User_info.m_CurrTime).TotalSeconds;
        m_HeartTimeText.text = TimeConvert.Convert((int)CurrTime);
        // Once the value goes negative the coroutine ends without restarting, so the last text
        // shown is the converted negative value.
        if (CurrTime >= 0)
        {
            if( CurrTime > ( 60 * 60 ) )
                yield return new WaitForSeconds( 60 );
            else
                yield return new WaitForSeconds( 1 );

            StartCoroutine("HeartTime");
        }
    }

    public void SetPing(long time)
    {
        // Any time of 1000 ms or more is shown as 999, e.g. 1500 becomes "999ms".
        if (1000 <= time)
        {
            time = 999;
        }
        m_PingTime = time;
        m_PingTimeText.text = time.ToString() + "ms";

        SetPingImage();
    }

    void SetPingImage()
    {
        // Thresholds: below 30 ms is ping_3, 30–59 ms is ping_2, 60 ms and above is ping_1. For
        // example, 45 ms gives ping_2.
        if (m_PingTime < 30)
            m_PingImage.spriteName = "ping_3";
        else if (m_PingTime < 60)
            m_PingImage.spriteName = "ping_2";
        else
            m_PingImage.spriteName = "ping_1";

        m_PingImage.MakePixelPerfect();
    }

    void SetName(string strName)
    {
        if (string.IsNullOrEmpty(strName))
        {
            m_NameText.text = strName;
            return;
        }

        string strNickHead = TableManager.instance.GetString(427);
        // A name that lacks the prefix from table string 427 is shown in full; counting below
        // starts right after the prefix's length.
        if ((string.Empty == strNickHead) || (strName.IndexOf(strNickHead) < 0))
        {
            m_NameText.text = strName;
            return;
        }

        string strSubName = strName;
        int iLength = strSubName.Length;
        int iValidAlpha = 0;
        int iValidHangul = 0;

        for (int i = strNickHead.Length; i < iLength; ++i)
        {
            // Characters in the OtherLetter category (such as Hangul syllables) count as Hangul,
            // other letters and digits count as alpha, and spaces and symbols are not counted.
            if (UnicodeCategory.OtherLetter == char.GetUnicodeCategory(strSubName[i]))
            {
                ++iValidHangul;
            }
            else if (char.IsLetter(strSubName[i]) || char.IsDigit(strSubName[i]))
            {
                ++iValidAlpha;
            }
        }

        int iAvailableCount = 0;
        // Names within their cap leave iAvailableCount at 0 and are shown whole. For example, the
        // prefix plus "abcdef" has 6 alpha, which is over 4, so it becomes the prefix plus
        // "abcd.."; the prefix plus 2 Hangul and 2 alpha totals 4, which is over 3, so it keeps 3
        // characters.
        if ((0 < iValidAlpha) && (0 == iValidHangul))
        {
            if (cMAX_ALPHABET < iValidAlpha)
            {
                iAvailableCount = cMAX_ALPHABET;
            }
        }
        else if ((0 < iValidHangul) && (0 == iValidAlpha))
        {
            if (cMAX_HANGUL < iValidHangul)
            {
                iAvailableCount = cMAX_HANGUL;
            }
        }
        else if (cMAX_HANGUL < iValidHangul + iValidAlpha)
        {
            iAvailableCount = cMAX_HANGUL;
        }

        if (0 == iAvailableCount)
        {
            m_NameText.text = strName;
        }
        else
        {
            m_NameText.text = strSubName.Substring(0, strNickHead.Length + iAvailableCount) + "..";
        }
    }
}
