/*
 * Shows the end-of-tournament reward panel and runs a countdown that sends the player back to the
 * room. SetReward hides the countdown digit and starts the countdown if m_bTournamentEndRecv is
 * already set. When m_iRewardKey is non-negative, it also fills the title sprite and the reward
 * icons through the scene manager's TournamentReward. OpenGotoLobby can also be called directly to
 * start the countdown. OnDisable stops the countdown and clears the key.
 */
using UnityEngine;
using System.Collections;
using Protocol;

public class TournamentReward : MonoBehaviour 
{
	public UISprite m_ImgLobbyCount = null;
	public GameObject m_BtnGotoLobby = null;

	public UISprite m_ImgReward = null;
	/// <summary>
	/// There are three icon slots: slot 0 shows a single reward, and slots 1 and 2 show a pair.
	/// </summary>
	public UISprite[] m_ImgRewardIcon = new UISprite[3];

	[HideInInspector]
	public int m_iRewardKey = -1;

	[HideInInspector]
	public bool m_bTournamentEndRecv = false;

	// 로비 자동 이동까지 5초
	int m_iGotoLobbyCount = 5;

	public void OnDisable()
	{
		StopCoroutine("GotoLobby");

		// Resetting the key stops a later SetReward from showing a stale reward when no new key
		// has been set.
		m_iRewardKey = -1;
	}

	public void SetReward(int iPoint, int iScore)
	{
		MyInfoMgr.instance.RequestHackMissileLog();

		// 로비 카운트 다운 이미지 끄기
		m_ImgLobbyCount.gameObject.SetActive(false);

		// 토너먼트 종료 상태라면 로비 자동 이동 코루틴 호출
		if( m_bTournamentEndRecv )
		{
			// The tournament end message came first and set the flag; one that comes later
			// starts the countdown itself.
			OpenGotoLobby();
		}

		if( 0 <= m_iRewardKey )
		{
            // Tournament mode shows the next reward under the win title; otherwise the current
            // reward is shown under the lose title.
            if(MyInfoMgr.instance.m_bTournamentMode)
            {
                FightSceneMgr.instance.m_TournamentReward.SetNextRewardItem(m_iRewardKey);
            }
            else
            {
                FightSceneMgr.instance.m_TournamentReward.SetCurrRewardItem(m_iRewardKey);
            }
		}
	}

	public void SetCurrRewardItem(int iRewardKey)
	{
		if( false == TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable.ContainsKey(iRewardKey) )
		{
			return;
		}

		m_ImgReward.spriteName = "ff_main_text_stage_tournament_reward_lose";
		m_ImgReward.MakePixelPerfect();

		for( int i = 0; i < 3; ++i )
		{
			m_ImgRewardIcon[i].gameObject.SetActive( false );
		}
		
		TournamentRewardTable RewardTable = TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable[iRewardKey];

		// A "0" in the second reward ID marks a single reward, drawn in slot 0. Otherwise icons 0
		// and 1 go into slots 1 and 2.
		if( "0" == RewardTable.m_strRewardID[1] )
		{
			m_ImgRewardIcon[0].gameObject.SetActive( true );
			m_ImgRewardIcon[0].spriteName = RewardTable.m_strRewardIcon[0];
		}
		else
		{			
			for( int i = 1; i < 3; ++i )
			{
				m_ImgRewardIcon[i].gameObject.SetActive( true );
				m_ImgRewardIcon[i].spriteName = RewardTable.m_strRewardIcon[i-1];
			}
		}	
	}

	public void SetNextRewardItem(int iRewardKey)
	{
		if( false == TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable.ContainsKey(iRewardKey) )
		{
			// A missing key falls back to key-1 as a current reward; for example, missing key 4
			// shows key 3 under the lose title. If key-1 is also missing, nothing is drawn.
			SetCurrRewardItem(iRewardKey - 1);
			
			return;
		}

		m_ImgReward.spriteName = "ff_main_text_stage_tournament_reward_win";
		m_ImgReward.MakePixelPerfect();

		for( int i = 0; i < 3; ++i )
		{
			m_ImgRewardIcon[i].gameObject.SetActive( false );
		}
		
		TournamentRewardTable RewardTable = TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable[iRewardKey];
		
		if( "0" == RewardTable.m_strRewardID[1] )
		{
			m_ImgRewardIcon[0].gameObject.SetActive( true );
			m_ImgRewardIcon[0].spriteName = RewardTable.m_strRewardIcon[0];
		}
		else
		{			
			for( int i = 1; i < 3; ++i )
			{
				m_ImgRewardIcon[i].gameObject.SetActive( true );
				m_ImgRewardIcon[i].spriteName = RewardTable.m_strRewardIcon[i-1];
			}
		}	
	}

	public void OpenGotoLobby()
	{
		m_BtnGotoLobby.SetActive(true);

		// Stopping first restarts the countdown from the top rather than running two copies.
		StopCoroutine("GotoLobby");
		StartCoroutine("GotoLobby");
	}

	IEnumerator GotoLobby()
	{
		m_ImgLobbyCount.gameObject.SetActive(true);

		// Each pass waits one second and then shows digit i, so the digits step from 5 down to 0.
		// After that the mode is cleared and RoomCall runs.
		for(int i = m_iGotoLobbyCount; 0 <= i; --i)
		{
			yield return new WaitForSeconds(1.0f);
			m_ImgLobbyCount.spriteName = "ff_fight_text_score_num_type2_" + i;
			m_ImgLobbyCount.MakePixelPerfect();
		}

		StopCoroutine("GotoLobby");

		MyInfoMgr.instance.m_GameMode = MyMode.NONE_MODE;
		FightSceneMgr.instance.RoomCall();
	}
}
