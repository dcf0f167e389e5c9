/*
 * Shows one quest popup for the quest at m_shIndex, which must be set together with
 * m_iQuestBoxType before the object is enabled. OnEnable picks the progress view or the reward
 * view from m_iQuestBoxType, then resets it to 0, so enabling again without setting it hides the
 * box. OkBtn closes the box and either requests the reward or moves on to the next quest check.
 */
using UnityEngine;

public class QuestBox : MonoBehaviour {

	public UILabel m_QuestNameText;
	public UILabel m_QuestCompleteText;
	public UILabel m_QuestInfoText;
	public UISprite m_QusetIcon;
	public GameObject m_CompleteImage;

	public short m_shIndex;

	public UIImageButton m_OkBtn;

	/// <summary>
	/// True only in the reward view; it tells OkBtn to request the quest reward.
	/// </summary>
	bool m_bState = false;

	public int m_iQuestBoxType = 0;

	public void SetQuestBox()
	{
		Protocol.quest_info i_QuestInfo = MyInfoMgr.instance.QuestList[m_shIndex];
		QuestTable i_QuestTable = TableManager.instance.m_QuestTable.m_QuestTable[m_shIndex];
		
		//퀘스트 아이콘 변경
		m_QusetIcon.spriteName = i_QuestTable.m_strIcon;
		//퀘스트 보상설명
		m_QuestCompleteText.text = i_QuestTable.m_strRewardDetail;
		//퀘스트 설명
		m_QuestInfoText.text = i_QuestTable.m_strDetail;

		//퀘스트 이름 변경
		m_QuestNameText.text = i_QuestTable.m_strName;

		// Shown for a newly added quest or one in progress; any other state hides the box.
		if(QuestMgr.instance.m_NewQuest.Contains(m_shIndex) || i_QuestInfo.m_iQuestCompleteType == (int)eQUEST_STATE.QUEST_STATE_PROGRESS)
		{
			m_bState = false; 

			m_CompleteImage.SetActive(false);
			m_OkBtn.normalSprite = "btn_ok_normal";
			m_OkBtn.target.spriteName = "btn_ok_normal";
			m_OkBtn.pressedSprite = "btn_ok_down";
			m_OkBtn.hoverSprite = "btn_ok_down";
		}
		else 
		{
			gameObject.SetActive(false);
		}
		// Runs in both branches, even after the box has hidden itself.
		m_OkBtn.target.MakePixelPerfect();
	}

	public void SetQuestRewardBox()
	{
		Protocol.quest_info i_QuestInfo = MyInfoMgr.instance.QuestList[m_shIndex];
		QuestTable i_QuestTable = TableManager.instance.m_QuestTable.m_QuestTable[m_shIndex];

		//퀘스트 아이콘 변경
		m_QusetIcon.spriteName = i_QuestTable.m_strIcon;
		//퀘스트 보상설명
		m_QuestCompleteText.text = i_QuestTable.m_strRewardDetail;
		//퀘스트 설명
		m_QuestInfoText.text = i_QuestTable.m_strDetail;

		//퀘스트 이름 변경
		m_QuestNameText.text = i_QuestTable.m_strName;

		// Only a completed quest shows the reward view and the completion image.
		if (i_QuestInfo.m_iQuestCompleteType == (int)eQUEST_STATE.QUEST_STATE_COMPLETE)
		{
			m_bState = true;

			m_CompleteImage.SetActive(true);

			m_OkBtn.normalSprite = "quest_btn_reward_normal";
			m_OkBtn.target.spriteName = "quest_btn_reward_normal";
			m_OkBtn.pressedSprite = "quest_btn_reward_down";
			m_OkBtn.hoverSprite = "quest_btn_reward_down";
		}
		else 
		{
			gameObject.SetActive(false);
		}

		m_OkBtn.target.MakePixelPerfect();
	}

	public void OnEnable()
	{
		if(m_iQuestBoxType==(int)eQUEST_STATE.QUEST_STATE_PROGRESS)
		{
			SetQuestBox();
		}
		else if (m_iQuestBoxType == (int)eQUEST_STATE.QUEST_STATE_COMPLETE)
		{
			SetQuestRewardBox();
		}
		else { gameObject.SetActive(false); }

		// Reset after use so the type must be set again before each enable.
		m_iQuestBoxType = 0;

	}

	public void OkBtn()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		//x 표시 누르면 해당 퀘스트 팝업을 닫습니다
		gameObject.SetActive(false);

		if( m_bState )
		{
			// Setting the loading flag before the request makes further OkBtn calls return early
			// while it stays set.
			MyInfoMgr.instance.m_bLoading = true;
			SendPacket.instance.RequestQuestReward( m_shIndex );
		}
		else
		{
			// With no new quests queued, the general check runs; otherwise the new-quest check
			// runs.
			if( QuestMgr.instance.m_NewQuest.Count == 0 ) QuestMgr.instance.CheckQuest();
			else     QuestMgr.instance.CheckNewQuest();
		}
	}
}
