/*
 * One row of the quest list, built from the player's quest progress and the quest table entry at
 * the same index. SetItemText stores the index and shows the name, reward text, progress and the
 * widgets for the completion type. The click handlers reuse that index either to open the shared
 * quest box or to finish the quest with gems, guarded by the shared loading flag.
 */
using UnityEngine;

public class QuestListItem : MonoBehaviour {
	
	public UILabel m_CashCountText;
	public UILabel m_CompleteText;
	public UILabel m_QuestCountText;
	public UILabel m_QuestNameText;
	public UISprite m_QuestIcon;
	public GameObject m_CashCompleteBtn;
	public GameObject CompleteImage;
	public GameObject m_RewardBtn;
	
	
	/// <summary>
	/// Index into both MyInfoMgr.instance.QuestList and the quest table; ReSetUI and every handler
	/// use the last value given to SetItemText.
	/// </summary>
	short m_shQuestIndex = 0;
	
	public void ReSetUI()
	{
		SetItemText(m_shQuestIndex);
	}
	
	public void SetItemText(short shIndex)
	{
		m_shQuestIndex = shIndex;
		Protocol.quest_info Info = MyInfoMgr.instance.QuestList[m_shQuestIndex];

		QuestTable Table = TableManager.instance.m_QuestTable.m_QuestTable[m_shQuestIndex];
		
		m_QuestIcon.spriteName = Table.m_strIcon;
		
		m_CompleteText.text = Table.m_strRewardDetail;
		m_QuestNameText.text = Table.m_strName;
		
		// Shows progress as current over target, for example 3 of 10 becomes "( 3/10 )".
		m_QuestCountText.text = "( " + Info.m_iValue + "/" + Table.m_iValue2 + " )";
		
		// Type 2 shows only the reward button, type 3 only the completed image, and type 1 the
		// gem-complete button; any other value leaves the widgets as they were.
		if (Info.m_iQuestCompleteType == 2)
		{
			CompleteImage.SetActive(false) ;
			m_CashCompleteBtn.SetActive(false);
			m_RewardBtn.SetActive(true);	
		}
		else if (Info.m_iQuestCompleteType == 3)
		{
			CompleteImage.SetActive(true) ;
			m_CashCompleteBtn.SetActive(false);
			m_RewardBtn.SetActive(false);
		}
		else if (Info.m_iQuestCompleteType == 1)
		{
			CompleteImage.SetActive(false) ;
			m_CashCompleteBtn.SetActive(true);
			m_RewardBtn.SetActive(false);
			if (Table.m_iCompleteGem > 0)
			{
				m_CashCountText.text = Table.m_iCompleteGem.ToString();
			}
			else
			{
				// A quest with no gem cost gets no gem-complete button at all.
				m_CashCompleteBtn.SetActive(false);
			}
		}		
	}
	
	public void CashCompleteBtn()
	{
		if (MyInfoMgr.instance.m_bLoading)
			return ;
		
		MyInfoMgr.instance.m_bLoading = true;
		// With too few medals for the gem cost, the player is asked whether to open the cash shop
		// and the loading flag is released at once; otherwise a confirm box offers SendComplete or
		// SendCanel.
		if (MyInfoMgr.instance.Medal < TableManager.instance.m_QuestTable.m_QuestTable[m_shQuestIndex].m_iCompleteGem)
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, gameObject,"ShowCashShop", string.Empty);
			MyInfoMgr.instance.m_bLoading = false;
			return ; 
		}

		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 227, gameObject , "SendComplete", "SendCanel",string.Empty, string.Empty, string.Empty);
	}
	
	public void SendCanel()
	{
		MyInfoMgr.instance.m_bLoading = false;	
	}
	
	public void SendComplete()
	{
		SendPacket.instance.RequestQuestUpdate(m_shQuestIndex, 1, true);
	}
	
	public void ShowCashShop()
	{
		LobbyMgr.instance.CashBtn() ;
	}
	
	
	void OnClick()
	{	
		if (MyInfoMgr.instance.QuestList[m_shQuestIndex].m_iQuestCompleteType == 1)
		{
			// The index and box type are set before the box is activated, so it opens with this
			// quest.
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_shIndex = m_shQuestIndex;
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_iQuestBoxType = 1;
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.SetActive(true);
		}
		else if (MyInfoMgr.instance.QuestList[m_shQuestIndex].m_iQuestCompleteType == 2)
		{
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_shIndex = m_shQuestIndex;
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_iQuestBoxType = 2;
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.SetActive(true);
		}
	}
	
	public void OnClickQuestRewardBtn()
	{
		if (MyInfoMgr.instance.QuestList[m_shQuestIndex].m_iQuestCompleteType != 2)
			return ;
			
		LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_shIndex = m_shQuestIndex;
		LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_iQuestBoxType = 2;
		LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.SetActive(true);
	}
}
