/*
 * One row of the revenge list, filled from a revenge_info. It shows the opponent's name, ladder
 * text, area and medals, and picks widgets by state: m_TakeHeart set, online, or offline. The
 * revenge button enforces a 30-second wait per opponent, tracked in
 * MyInfoMgr.instance.VsTimeCount, then confirms and requests a ladder match. The heart and delete
 * buttons send their own requests behind the shared loading flag. Photo loading uses the same
 * visibility poll and 1.5-second recheck as the other list rows.
 */
using UnityEngine;
using System.Collections;
using System;


public class RevengeListUI : MonoBehaviour {
	
	public UILabel m_NameText;
	public UILabel m_AreaText;
	public UILabel m_LevelText;
	public UITexture m_Photo;
	public UILabel m_GoldCountText;
	public UILabel m_SilverCountText;
	public UILabel m_BronzeText;
	
	public GameObject m_RevengeImage;
	public GameObject m_RevengeOKImage;
	public GameObject m_RevengeBtn;
	public GameObject m_HeartBtn;
	public GameObject m_OffLineImage;
	
	/// <summary>
	/// Opponent ID, used as the key for RevengeList and VsTimeCount and sent with every request.
	/// </summary>
	public string m_strID;
	
	
	string m_strNickName;
	private bool m_bPhoto = false;
	private bool m_bPhotoing = false;
	
	private Protocol.revenge_info m_Info;
	public GameObject m_DeleteBtn;

	void OnDisable()
	{
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	
	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		
		if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
		{
			TableManager.instance.LoadPhotoFile(m_Info.m_ID,m_Info.m_PhotoUrl,m_Photo);
			m_bPhoto = true;	
		}
		else
		{
			m_bPhotoing = true;	
		}
	}
	
	public void Update()
	{
		if (!m_bPhoto &&  m_bPhotoing)
		{
			if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
			{
				m_bPhotoing = false;	
				StartCoroutine("SetPhotoImage");
			}
        }
		 
	}
	
	/// <summary>
	/// Reapplies the state widgets from the current RevengeList entry for this ID, in the same
	/// branch order as SetItemText, so m_TakeHeart takes priority over online.
	/// </summary>
	public void SetOnline()
	{
		if (MyInfoMgr.instance.RevengeList[m_strID].m_TakeHeart)
		{
			m_RevengeImage.SetActive(true);
        	m_RevengeOKImage.SetActive(true);
        	m_HeartBtn.SetActive(true);
        	m_DeleteBtn.SetActive(false);
		}
		else if (MyInfoMgr.instance.RevengeList[m_strID].m_Online)
		{
			m_RevengeBtn.SetActive(true);
		}
		else
		{
			m_RevengeBtn.SetActive(false);
			m_OffLineImage.SetActive(true);
		}
	}
	
	public void SetItemText(Protocol.revenge_info Info)
	{
		m_Info = Info;
		
		m_strID = Info.m_ID;
		m_strNickName = Info.m_NickName;
		m_NameText.text = Info.m_NickName;
		m_LevelText.text = TableManager.instance.GetLadderText(Info.m_Rank);
        if (Info.m_Region == 0)
		{
			m_AreaText.text = string.Empty;
		}
		else
		{
        	m_AreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[Info.m_Region].m_strAreaInfoName;
		}
		
		m_bPhotoing = true;
		
		if (Info.m_GoldMedal > 0)
		{
			m_GoldCountText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		if (Info.m_SilverMedal > 0)
		{
			m_SilverCountText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		if (Info.m_BronzeMedal > 0)
		{
			m_BronzeText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		m_GoldCountText.text = Info.m_GoldMedal.ToString() ;
		m_SilverCountText.text = Info.m_SilverMedal.ToString();
		m_BronzeText.text = Info.m_BronzeMedal.ToString();
		
		if (Info.m_TakeHeart)
		{
			m_RevengeImage.SetActive(true);
        	m_RevengeOKImage.SetActive(true);
        	m_HeartBtn.SetActive(true);
        	m_DeleteBtn.SetActive(false);
		}
		else if (Info.m_Online)
		{
			m_RevengeBtn.SetActive(true);
		}
		else
		{
			m_RevengeBtn.SetActive(false);
			m_OffLineImage.SetActive(true);
		}
	}
	
	public void SendRevengeBtn()
	{
		if (MyInfoMgr.instance.m_bLoading)
		{
			MessageBox.CallMessageBox(MessageBoxType.EVENT_OK,70);
			return ;
		}
		
		
		if (MyInfoMgr.instance.VsTimeCount.ContainsKey(m_strID))
		{
			// Within 30 seconds of the last match request against this ID, the remaining whole
			// seconds are shown instead; for example, 12.4 seconds elapsed gives 17.
			if ((DateTime.Now -MyInfoMgr.instance.VsTimeCount[m_strID]).TotalSeconds < 30)
			{
				int Count = (int)(30-(DateTime.Now -MyInfoMgr.instance.VsTimeCount[m_strID]).TotalSeconds) ;
				MessageBox.CallMessageBox(MessageBoxType.OK, 725,null, string.Empty, string.Empty, Count.ToString());
				return ;
			}
		}
		// SendRevenge is named here as the confirm callback on this object, with the nickname
		// passed for the message.
		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 201, gameObject , "SendRevenge", string.Empty, m_strNickName,string.Empty, string.Empty);
	}
	
	public void SendRevenge()
	{
		// The cooldown time is recorded only when the match request is accepted, so a failed
		// request starts no wait.
		if (SendPacket.instance.RequestLadderMatch(true,m_strID))
		{
		    MyInfoMgr.instance.BattleUserName = m_strID;
		    MyInfoMgr.instance.m_bRevenge = true;
			if (!MyInfoMgr.instance.VsTimeCount.ContainsKey(m_strID))
			{
				MyInfoMgr.instance.VsTimeCount.Add(m_strID,DateTime.Now);
			}
			else
			{
				MyInfoMgr.instance.VsTimeCount[m_strID] = DateTime.Now;	
			}
			MessageBox.CallMessageBoxE(202,string.Empty,12.0f,true,true);
		}
	}
	
	public void GetHeartBtn()
	{
		if (MyInfoMgr.instance.m_bLoading)
		    return ;
		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 726 , gameObject , "GetHeartOK",string.Empty, string.Empty, string.Empty, string.Empty);
	}
	
	public void GetHeartOK()
	{
		if (SendPacket.instance.RequestRevengeTakeHeart(m_strID))
		{
			// The loading flag and loading box are raised only when the request call reports
			// success.
			MyInfoMgr.instance.m_bLoading = true;	
			MessageBox.CallLoading();
		}
	}
	
	
	public void DeleteListBtn()
	{
		if (MyInfoMgr.instance.m_bLoading)
		    return ;
		// Delete sets the loading flag but shows no loading box.
		if (SendPacket.instance.RequestRevengeRemove(m_strID))
		{
			MyInfoMgr.instance.m_bLoading = true;	
		}	
	}
	
}
