/*
 * Runs a timed combo-quest cycle. Init clears the current quest and schedules the next start 5
 * seconds ahead. Loop, driven from outside, fails and clears the active quest once its timeout
 * passes, or picks a random entry from ComboQuests once the start time is reached. Without Init,
 * tmStartNewQuestTime starts at 0, so the first Loop call starts a quest at once.
 */
using UnityEngine;

public class ComboQuestScript : MonoBehaviour {

	#region Member of published
	[System.Serializable]
	public enum enDifficulty//난이도
	{
		easy,//쉬움
		normal,//보통
		hard,//어려움
		superhard,//매우어려움
		/// <summary>
		/// MAX is not a playable difficulty; it equals the count of the values above (4), for use
		/// as a length.
		/// </summary>
		MAX		//입력할 수 없음 길이값으로 사용
	};

	[System.Serializable]
	public class CComboQuest
	{
		public string strQuestName;

		public enDifficulty tagDifficulty = enDifficulty.easy;

		public UITexture MissionTexture;
		public enAniCode[] tagAniCodes = new enAniCode[0];
		/// <summary>
		/// Seconds a quest stays active after StartNewQuest before Loop fails it.
		/// </summary>
		public float tmTimeOut = 10.0f;
	};

	public CComboQuest[] ComboQuests = new CComboQuest[0];
	#endregion

	#region Member of Current
	public CComboQuest pCurrentQuest;
	public int nCurrentAniOffset;
	public float tmCurrentQuestEndTime;

	public float tmStartNewQuestTime;
	#endregion

	#region Member for Common Method
	public void Init()
	{
		Debug.Log("Start");
		ResetCurrentQuest ();
	}

	public void Loop()
	{
		// Both branches use strict greater-than against Time.time; a 10-second quest started at
		// t=3 fails on the first Loop after t=13.
		if (pCurrentQuest != null)
		{
			if (Time.time > tmCurrentQuestEndTime)
			{
				Callback_FailMission(pCurrentQuest);
				ResetCurrentQuest();
			}
		}
		else
		{
			if (Time.time > tmStartNewQuestTime)
				StartNewQuest();
		}
	}
	#endregion

	#region Method of Quest
	private void ResetCurrentQuest()
	{
		pCurrentQuest = null;
		// Gap before the next quest: a reset at t=13 lets StartNewQuest run on the first Loop
		// after t=18.
		tmStartNewQuestTime = Time.time + 5.0f;
	}

	private void StartNewQuest()
	{
		Debug.Log ("StartNewQuest");
		// With no quests configured it reschedules instead of indexing an empty array, so Loop
		// retries every 5 seconds.
		if (ComboQuests.Length == 0)
		{
			ResetCurrentQuest();
			return;
		}

		// The integer Random.Range excludes its maximum, so the index stays within 0..Length-1;
		// the same quest can be picked twice in a row.
		int nSelectedQuestIndex = Random.Range (0, ComboQuests.Length);
		pCurrentQuest = ComboQuests [nSelectedQuestIndex];
		nCurrentAniOffset = 0;
		tmCurrentQuestEndTime = Time.time + pCurrentQuest.tmTimeOut;
		Callback_StartNewQuest (pCurrentQuest);
	}

	public void PushAnimation(enAniCode code)
	{
		if (pCurrentQuest == null)
			return;
	}
	#endregion

	#region Callback Methods
	private void Callback_StartNewQuest(CComboQuest quest)
	{
		Debug.Log ("StartNewQuest : " + quest.strQuestName);
	}
	
	private void Callback_CountMission(CComboQuest quest, int nCount)
	{
		Debug.Log ("CountMission : " + nCount + " / " + quest.tagAniCodes.Length);
	}
	
	private void Callback_DiscountMission(CComboQuest quest)
	{
		Debug.Log ("DiscountMission : " + "0" + " / " + quest.tagAniCodes.Length);
	}
	
	private void Callback_SuccessMission(CComboQuest quest)
	{
		Debug.Log ("SuccessMission : " + quest.strQuestName);
	}
	
	private void Callback_FailMission(CComboQuest quest)
	{
		Debug.Log ("FailMission : " + quest.strQuestName);
	}


	#endregion

}
