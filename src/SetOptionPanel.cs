/*
 * Drives the options panel. Whenever the panel is enabled, it fills labels from the string tables
 * and maps the bits of MyInfoMgr.SaveOption onto checkboxes. Each toggle handler sets or clears
 * its own bit and sends the whole value to the server through RequestSaveOption. The low-spec
 * setting is stored locally in PlayerPrefs under "LowType"; once the change is confirmed in a
 * message box, the game loads QuitScene.
 */
using UnityEngine;


using Nettention.Proud;

public class SetOptionPanel : MonoBehaviour {

    public UILabel m_TextID = null;
    public UILabel m_TextCurrVer = null;
    public UILabel m_TextVer = null;
    public UILabel m_TextMail = null;

    public UILabel[] m_Text = new UILabel[8];
    public UICheckbox[] m_CheckBtn = new UICheckbox[4];

    bool m_bInit = false;

	// Use this for initialization
	void InitOption () {
        // Labels 0 to 7 take strings 13 to 20 in order.
        for (byte i = 0; i < 8; i++)
        {
            m_Text[i].text = TableManager.instance.GetString(13 + i);
        }
        m_Text[8].text = TableManager.instance.GetString(38);
        m_TextID.text = SendPacket.instance.m_ID.ToString();
        m_TextCurrVer.text = TableManager.m_ClientVersion;
        m_TextVer.text = TableManager.instance.m_SeverVer;
        m_TextMail.text = TableManager.instance.GetMessage(710);

        // Bits 0x1, 0x2, 0x4 and 0x8 drive checkboxes 0 to 3; a set bit means checked.
        if ((MyInfoMgr.instance.SaveOption & 0x00000001) != 0)
        {
            m_CheckBtn[0].isChecked = true;
        }
        else
        {
            m_CheckBtn[0].isChecked = false;
        }

        if ((MyInfoMgr.instance.SaveOption & 0x00000002) != 0)
        {
            m_CheckBtn[1].isChecked = true;
        }
        else
        {
            m_CheckBtn[1].isChecked = false;
        }

        if ((MyInfoMgr.instance.SaveOption & 0x00000004) != 0)
        {
            m_CheckBtn[2].isChecked = true;
        }
        else
        {
            m_CheckBtn[2].isChecked = false;
        }

        if ((MyInfoMgr.instance.SaveOption & 0x00000008) != 0)
        {
            m_CheckBtn[3].isChecked = true;
        }
        else
        {
            m_CheckBtn[3].isChecked = false;
        }

        // GetInt returns 0 for a missing key, so with no stored value checkbox 4 shows checked;
        // only a stored 1 unchecks it.
        int iLowType = PlayerPrefs.GetInt("LowType");

        if (iLowType == 1)
        {
            m_CheckBtn[4].isChecked = false;
        }
        else
        {
            m_CheckBtn[4].isChecked = true;
        }
	}

    void OnEnable()
    {
        InitOption();
    }

    public void LogOut()
    {
        MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 510, gameObject, "LogOutOk");
    }

    public void LogOutOk()
    {
        MainGameObject.Instance.LogoutKakao();
    }

    public void BtnSecession()
    {
        SendPacket.instance.RequestWithdrawal();
    }

    public void BtnProvision()
    {
        MessageBox.CallMessageBoxE(-1);
        // Closes the network connection and resets the time scale to 1 before the external page
        // opens.
        NetManager.instance.Close();
        Time.timeScale = 1f;
        Application.OpenURL("http://m.policy.example/policy/policy.asp?tab=1");
    }

    public void LowType( bool bState )
    {
        // Calls alternate: the first sets m_bInit and returns, the next acts and clears it, so
        // only every second call reaches the message box.
        if( m_bInit == false )
        {
            m_bInit = true;
            return;
        }

        m_bInit = false;

        if( bState == true )
        {
            // InitOption is passed as the second callback, so the checkboxes can be rebuilt from
            // the stored state.
            MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 803, gameObject, "SetHi", "InitOption");
        }
        else
        {
            MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 804, gameObject, "SetLow", "InitOption");
        }
    }

    public void SetLow()
    {
        // The value is written before the scene change, and InitOption reads it back the next time
        // the panel is enabled.
        PlayerPrefs.SetInt("LowType", 1);

        Application.LoadLevel("QuitScene");
    }

    public void SetHi()
    {
        PlayerPrefs.SetInt("LowType", 0);

        Application.LoadLevel("QuitScene");
    }

    public void SetBgm( bool bState )
    {
        // A checked box means music off: bit 0 is set and background music is disabled. Unchecking
        // clears only bit 0 with the mask 0xfffffffe, keeping every other bit.
        if( bState == true )
        {
            MyInfoMgr.instance.SaveOption |= 0x00000001;
            NGUITools.SetBgm(false);
        }
        else
        {
            MyInfoMgr.instance.SaveOption &= 0xfffffffe;
            NGUITools.SetBgm(true);
        }

        SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
    }

    public void SetSound(bool bState)
    {
        if (bState == true)
        {
            MyInfoMgr.instance.SaveOption |= 0x00000002;

            // Checked also means muted here: the sound volume drops to 0, and unchecking restores
            // it to 1.
            NGUITools.soundVolume = 0f;
        }
        else
        {
            MyInfoMgr.instance.SaveOption &= 0xfffffffd;

            NGUITools.soundVolume = 1f;
        }

        SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
    }

    public void SetVs(bool bState)
    {
        if( bState == true )
        {
            MyInfoMgr.instance.SaveOption |= 0x00000004;
        }
        else
        {
            MyInfoMgr.instance.SaveOption &= 0xfffffffb;
        }

        SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
    }

    public void SetHeart(bool bState)
    {
        if( bState == true )
        {
            MyInfoMgr.instance.SaveOption |= 0x00000008;
        }
        else
        {
            MyInfoMgr.instance.SaveOption &= 0xfffffff7;
        }

        // In the lobby with the weekly list open, only the first score row whose ID matches the
        // player is refreshed, so its heart image follows the new setting.
        if (Application.loadedLevelName == "LobbyScene" && LobbyMgr.instance.m_WeekListPanel.activeSelf == true)
        {
            foreach (GameObject Score in LobbyMgr.instance.m_ScoreUIList)
            {
                if (Score.GetComponent<ScoreListItem>() != null && Score.GetComponent<ScoreListItem>().m_Score_info.strID == MyInfoMgr.instance.ID)
                {
                    Score.GetComponent<ScoreListItem>().SetHeartImage();
                    break;
                }
            }
        }

        SendPacket.instance.RequestSaveOption(MyInfoMgr.instance.SaveOption);
    }
}
