/*
 * Fills one row of a friend ranking list and handles its heart-gift button. SetItemText binds a
 * Ranking_score and reads the player's own data from MyInfoMgr, or a friend's from App_FriendList
 * and FriendScoreList by strID. It then sets the rank digits, online marker and heart sprite. The
 * photo loads lazily: Update starts SetPhotoImage once the photo lies inside the scroll panel, and
 * m_bPhoto and m_bPhotoing track the load. Several coroutines are started and stopped by name, so
 * those strings must match the method names.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class ScoreListItem : MonoBehaviour {
	/// <summary>
	/// Both limits are used only by SetName when it shortens names that contain table string 427.
	/// </summary>
	private const short cMAX_ALPHABET = 4;						// 최대 허용 알파벳(혹은 숫자)
	private const short cMAX_HANGUL = 3;							// 최대 허용 한글

	public UILabel m_AreaText;

    public UILabel m_NameText;
    public UILabel m_ScoreText;
    public UILabel m_HeartTimeText;
    public UITexture m_Photo;
    public UILabel m_GoldCountText;
    public UILabel m_SilverCountText;
    public UILabel m_BronzeCountText;
    public UILabel m_GradeText;

    public UISprite m_HeartBtn;
    /// <summary>
    /// Rank digit slots: 0 holds hundreds, 1 holds tens (or the single big digit), 2 holds units.
    /// </summary>
    public GameObject[] m_RankObj = new GameObject[3];
    public Ranking_score m_Score_info;
    public GameObject m_OnLine;
    public GameObject m_LevelBg;
    /// <summary>
    /// m_bPhoto is set once a load was issued. m_bPhotoing means a load is still wanted, and Update
    /// clears it before starting SetPhotoImage so it isn't restarted every frame.
    /// </summary>
    private bool m_bPhoto = false;
    private bool m_bPhotoing = false;
    /// <summary>
    /// True while SetRank's three-digit layout (0.7 scale, inward shift) is applied.
    /// </summary>
    private bool m_bSmallRank = false;

    /// <summary>
    /// Re-flagging the pending load lets Update check visibility again after the row is re-enabled.
    /// </summary>
    private void OnDisable() {
		StopCoroutine( "SetPhotoImage" );
		m_bPhotoing = true;
	}

	/// <summary>
	/// Checks visibility again after 1.5 s, so a row that leaves the view within that time doesn't
	/// load. In that case m_bPhotoing is set again and Update retries.
	/// </summary>
	private IEnumerator SetPhotoImage() {
		yield return new WaitForSeconds( 1.5f );
		if( GetComponent< UIDragPanelContents >().draggablePanel.gameObject.GetComponent< UIPanel >().IsVisible( m_Photo.transform.position ) ) {
	        // The own row uses MyInfoMgr's ID and URL. Other rows need strID to be a key in
	        // App_FriendList.
	        if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
			{
	            TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_Photo);
			}
	        else
			{
	            TableManager.instance.LoadPhotoFile(m_Score_info.strID, MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Image_url, m_Photo);
			}
			m_bPhoto = true;
	    }
	    else {
	    	m_bPhotoing = true;
	    }
	}


	public void Update()
    {
        if (m_bPhoto == false && m_bPhotoing == true && GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
        {
            m_bPhotoing = false;
			StartCoroutine( "SetPhotoImage" );
        }
    }
    public void ReSetUI()
    {
        SetItemText(m_Score_info);
    }

    /// <summary>
    /// Rebinds the row to Info. It resets the photo flags and rank layout, and ReSetUI calls it
    /// with the current info to refresh.
    /// </summary>
    public void SetItemText(Ranking_score Info)
    {
        m_Score_info = Info;

        SetHeartImage();

        if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
        {
            m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg_top";

            m_NameText.text = MyInfoMgr.instance.Nickname;

            // Region 0 shows no area; any other value indexes m_Area02Table.
            if (MyInfoMgr.instance.m_LadderInfo.m_iRegion != 0)
            {
                m_AreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
            }
            else
            {
                m_AreaText.text = string.Empty;
            }

            //메달 정보
            if (MyInfoMgr.instance.m_LadderInfo.m_iGoldMedal > 0)
            {
                // A medal count above zero turns its label yellow (RGB 255, 251, 0).
                m_GoldCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            if (MyInfoMgr.instance.m_LadderInfo.m_iSilverMedal > 0)
            {
                m_SilverCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            if (MyInfoMgr.instance.m_LadderInfo.m_iBronzeMedal > 0)
            {
                m_BronzeCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            m_GoldCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iGoldMedal.ToString();
            m_SilverCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iSilverMedal.ToString();
            m_BronzeCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iBronzeMedal.ToString();

            //등급
            m_GradeText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderRank);
        }
        else
        {
            m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg";

			// Friend names go through SetName to be shortened; the own nickname is shown in full.
			SetName( MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Nickname );

            if (MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_Region != 0)
            {
                m_AreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_Region].m_strAreaInfoName;
            }
            else
            {
                m_AreaText.text = string.Empty;
            }

            //메달 정보
            if(MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_GoldMedal > 0)
            {
                m_GoldCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            if (MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_SilverMedal > 0)
            {
                m_SilverCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            if (MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_BronzeMedal > 0)
            {
                m_BronzeCountText.color = new Color(255.0f / 255.0f, 251.0f / 255.0f, 0.0f / 255.0f);
            }

            m_GoldCountText.text = MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_GoldMedal.ToString();
            m_SilverCountText.text = MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_SilverMedal.ToString();
            m_BronzeCountText.text = MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_BronzeMedal.ToString();

            //등급
            m_GradeText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.FriendScoreList[m_Score_info.strID].m_LadderRank);
        }

        // Makes Update load the newly bound player's photo once it is visible.
        m_bPhoto = false;
        m_bPhotoing = true;

        // A total of 0 shows table string 8. Other totals get group separators, so 1234567 becomes
        // 1,234,567 in a culture that uses commas.
        if( m_Score_info.TotalScore == 0 )
            m_ScoreText.text = TableManager.instance.GetString(8);
        else
            m_ScoreText.text = string.Format("{0:#,###,###0}", m_Score_info.TotalScore);

        SetRank();
		SetOnLine();
    }

	/// <summary>
	/// On the own row the sprite shows whether the player accepts hearts. On a friend row it shows
	/// off when the friend refuses or is blocked, and wait while a cooldown remains. Otherwise it
	/// shows on, with its own sprite for nicknames starting with table string 427.
	/// </summary>
	public void SetHeartImage()
    {
        // Cleared so a countdown from an earlier binding disappears; HeartTime fills it again.
        m_HeartTimeText.text = string.Empty;

        if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
        {
            if ((MyInfoMgr.instance.SaveOption & (uint)(EnumGiftOption.DONT_GET_HEART)) == (uint)(EnumGiftOption.DONT_GET_HEART) || MyInfoMgr.instance.message_blocked)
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
            //친구가 no message
            if ((MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_SaveOption & (uint)(EnumGiftOption.DONT_GET_HEART)) == (uint)(EnumGiftOption.DONT_GET_HEART) || MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_message_blocked)
            {
                m_HeartBtn.spriteName = "coin_off";
            }
            else if (MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_GiftHeartRemainTime > 0)
            {
                m_HeartBtn.spriteName = "coin_wait";
                StartCoroutine("HeartTime");
            }
            else
            {
                string szNoti = TableManager.instance.GetString(427);
                // The empty check matters because IndexOf of an empty string returns 0, which
                // would match every name.
                if (string.Empty != szNoti)
                {
                    //공식 계정
                    if (MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Nickname.IndexOf(szNoti) == 0)
                    {
                        //공식아이디인경우
                        m_HeartBtn.spriteName = "coin_on_old_user";
                    }
                    else
                    {
                        m_HeartBtn.spriteName = "coin_on";
                    }
                }
                else
                {
                    m_HeartBtn.spriteName = "coin_on";
                }                
            }
        }
    }

    /// <summary>
    /// Rank 123 shows 1, 2, 3 in slots 0-2 with small sprites. Rank 42 shows 4 and 2 in slots 1 and
    /// 2 at x -250 and -226. Rank 7 uses one big sprite in slot 1, and 0 or less hides all three.
    /// </summary>
    private void SetRank()
    {
        // Three digits use small sprites in all three slots, scaled by 0.7 and nudged inwards.
        // Both changes are undone at the start of the next call.
        if (m_bSmallRank)
        {
            // Without this undo, each three-digit rank would shrink the sprites by another 0.7 and
            // shift them 5 units further.
            m_RankObj[2].transform.localPosition += Vector3.right * 5f;
            m_RankObj[0].transform.localPosition += Vector3.left * 5f;
            for (byte i = 0; i < 3; ++i)
                m_RankObj[i].transform.localScale /= 0.7f;
            m_bSmallRank = false;
        }

        if (m_Score_info.Ranking > 99)
        {
            m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking % 10).ToString();
            m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking % 100) / 10).ToString();
            m_RankObj[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking / 100).ToString();
			// Subtracting right moves slot 2 left by 5, and subtracting left moves slot 0 right by
			// 5.
			m_RankObj[2].transform.localPosition -= Vector3.right * 5f;
			m_RankObj[0].transform.localPosition -= Vector3.left * 5f;
            m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
            m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
            m_RankObj[0].GetComponent<UISprite>().MakePixelPerfect();

            for (byte i = 0; i < 3; ++i)
            {
                m_RankObj[i].SetActive(true);
                m_RankObj[i].transform.localScale *= 0.7f;
            }
            m_bSmallRank = true;
        }
        else if (m_Score_info.Ranking > 9)
        {
            m_RankObj[2].SetActive(true);
            m_RankObj[1].SetActive(true);
            m_RankObj[0].SetActive(false);
            m_RankObj[2].transform.localPosition = new Vector3(-226,m_RankObj[2].transform.localPosition.y, m_RankObj[2].transform.localPosition.z);
            m_RankObj[1].transform.localPosition = new Vector3(-250, m_RankObj[1].transform.localPosition.y, m_RankObj[1].transform.localPosition.z);
            m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking % 10).ToString();
            m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking / 10).ToString();
            m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
            m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
        }
        else if (m_Score_info.Ranking > 0)
        {
            m_RankObj[0].SetActive(false);
            m_RankObj[1].SetActive(true);
            m_RankObj[2].SetActive(false);
            m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + m_Score_info.Ranking.ToString();
            m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            m_RankObj[0].SetActive(false);
            m_RankObj[1].SetActive(false);
            m_RankObj[2].SetActive(false);
        }
    }

    /// <summary>
    /// On the own row it toggles the DONT_GET_HEART bit in SaveOption, updates the sprite at once
    /// and sends the options. On a friend row it does nothing when the friend refuses hearts, is
    /// blocked or still has a cooldown. Otherwise it asks for confirmation: message 115 for names
    /// starting with table string 427, 104 for others.
    /// </summary>
    public void HeartBtn()
    {
        if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
        {
            if ((MyInfoMgr.instance.SaveOption & (uint)(EnumGiftOption.DONT_GET_HEART)) == (uint)(EnumGiftOption.DONT_GET_HEART))
            {
                MyInfoMgr.instance.SaveOption &= ~(uint)(EnumGiftOption.DONT_GET_HEART);
                m_HeartBtn.spriteName = "coin_on_me";
            }
            else
            {
                MyInfoMgr.instance.SaveOption |= (uint)(EnumGiftOption.DONT_GET_HEART);
                m_HeartBtn.spriteName = "coin_off_me";
            }
            SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
        }
        else
        {
            //친구가 no message이거나 본인이 차단 했으면
            if ((MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_SaveOption & (uint)(EnumGiftOption.DONT_GET_HEART)) ==
                (uint)(EnumGiftOption.DONT_GET_HEART) || MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_message_blocked)
            {
                return;
            }
            else if (MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_GiftHeartRemainTime <= 0)
            {
                string szNoti = TableManager.instance.GetString(427);
                if (string.Empty != szNoti && MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Nickname.IndexOf(szNoti) == 0)
                {
                    // HearSendOk is passed by name as the callback on this gameObject, so renaming
                    // the method breaks the link.
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 115, this.gameObject, "HearSendOk", string.Empty, string.Empty, string.Empty, string.Empty);
                }
                else
                {
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 104, this.gameObject, "HearSendOk", string.Empty, string.Empty, string.Empty, string.Empty);
                }
            }

            
        }
    }

    private void HearSendOk()
    {
        StartCoroutine("HearSend");
    }

    /// <summary>
    /// Shows loading, waits 0.5 s, then requests the gift. The third argument is true only when the
    /// friend's listed TotalScore is 0.
    /// </summary>
    private IEnumerator HearSend()
    {
        MessageBox.CallLoading();
        yield return new WaitForSeconds(0.5f);

        if (m_Score_info.TotalScore == 0)
        {
            SendPacket.instance.RequestGiveHeart(m_Score_info.strID, false, true);
        }
        else
        {
            SendPacket.instance.RequestGiveHeart(m_Score_info.strID, false, false);
        }
    }

    public void StartTimeCheck()
    {
        StartCoroutine("TimeCheck");
    }
	/// <summary>
	/// m_Score_info is null until SetItemText runs, so a row enabled before binding skips the
	/// refresh.
	/// </summary>
	private void OnEnable() {
        if( m_Score_info != null ) {
		    SetOnLine();
		    SetHeartImage();
        }
	}

	/// <summary>
	/// Only IDs in App_FriendList change the marker; for others it is left as it was.
	/// DONT_CHECK_PRESENT hides it whatever m_Online says.
	/// </summary>
	public void SetOnLine() {
        if (MyInfoMgr.instance.App_FriendList.ContainsKey(m_Score_info.strID))
        {
            if ((MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_SaveOption & (uint)EnumGiftOption.DONT_CHECK_PRESENT) == (uint)EnumGiftOption.DONT_CHECK_PRESENT)
			{
                m_OnLine.SetActive(false);
			}
            else
			{
                m_OnLine.SetActive(MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Online);
			}
        }
	}

	/// <summary>
	/// Checks once without waiting, then restarts itself every 0.5 s until the friend's cooldown is
	/// positive. At that point it switches the sprite to wait and hands over to HeartTime.
	/// </summary>
	private IEnumerator TimeCheck() {
		if( MyInfoMgr.instance.App_FriendList[ m_Score_info.strID ].m_GiftHeartRemainTime > 0 ) {
			m_HeartBtn.spriteName = "coin_wait";
			StartCoroutine( "HeartTime" );
		}
		else {
			yield return new WaitForSeconds( 0.5f );
			StartCoroutine( "TimeCheck" );
		}
	}

	private IEnumerator HeartTime(){
        // The remaining time is the stored cooldown minus the time since m_CurrTime. A cooldown of
        // 7200 s recorded 1800 s ago leaves 5400 s, which is over 3600, so the next refresh comes
        // in 60 s. Under an hour it refreshes each second, and it stops once the value is
        // negative.
        double CurrTime = MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_GiftHeartRemainTime - (System.DateTime.Now - MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_CurrTime).TotalSeconds;
        m_HeartTimeText.text = TimeConvert.Convert((int)CurrTime);
        if (CurrTime >= 0)
        {
            if (CurrTime > 3600.0f)
                yield return new WaitForSeconds(60.0f);
            else
                yield return new WaitForSeconds(1.0f);
            StartCoroutine("HeartTime");
        }
	}

	/// <summary>
	/// The clicked row's ID reaches ShowUserInfo through LobbyMgr, not as an argument.
	/// </summary>
	private void OnClick(){
		LobbyMgr.instance.m_strSelectUserID = m_Score_info.strID;
		LobbyMgr.instance.ShowUserInfo();
	}

	/// <summary>
	/// Shortens names that contain table string 427 and shows all others unchanged. It counts the
	/// characters after that string's length as OtherLetter, such as Hangul syllables, or as
	/// letters and digits. The cut keeps the prefix length plus Count characters and appends "..".
	/// </summary>
	private void SetName( string strName ) {
		if( string.Empty == strName ) {
			m_NameText.text = strName;
			return;
		}

		string szNoti = TableManager.instance.GetString(427);
		if( (string.Empty == szNoti) || ( -1 == strName.IndexOf( szNoti ) ) ) {
			m_NameText.text = strName;
			return;
		}

		string szName = strName;
		short Length = ( short )szName.Length;
		short AlphaCount = 0;					// 알파벳 개수
		short HangulCount = 0;				// 한글 개수
		for( short i = ( short )szNoti.Length; i < Length; ++i ) {
			if( char.GetUnicodeCategory( szName[ i ] ) == System.Globalization.UnicodeCategory.OtherLetter ) {
				++HangulCount;
			}
			else if( ( char.IsLetter( szName[ i ] ) == true ) || ( char.IsDigit( szName[ i ] ) == true ) ) {
				++AlphaCount;
			}
		}

		short Count = 0;
		// With a 2-character prefix, six letters give AlphaCount 6 > 4, so 6 characters and ".."
		// are shown. Two letters plus two Hangul syllables give a mixed total of 4 > 3, so 5
		// characters are kept.
		if( ( 0 < AlphaCount ) && ( 0 == HangulCount ) ) {
			if( cMAX_ALPHABET < AlphaCount ) {		// 네글자 초과이면
				Count = cMAX_ALPHABET;							// 최대 네글자 허용
			}
		}
		else if( ( 0 < HangulCount ) && ( 0 == AlphaCount ) ) {
			if( cMAX_HANGUL < HangulCount ) {			// 세글자 초과이면
				Count = cMAX_HANGUL;							// 최대 세글자 허용
			}
		}
		else if( cMAX_HANGUL < ( HangulCount + AlphaCount ) ) {
			Count = cMAX_HANGUL;							// 최대 세글자 허용
		}

		// Count stays 0 when no limit is exceeded, and the name is shown whole.
		if( 0 == Count ) {
			m_NameText.text = strName;
		}
		else {
			m_NameText.text = szName.Substring( 0, ( szNoti.Length + Count ) ) + "..";
		}
	}
}
