/*
 * Drives one character slot on the selection screen: lock and price display, the ladder score
 * multiplier icon, and clicks that choose the player's own or the enemy's character through
 * RoomMgr. InitUI runs on each enable, and Update refreshes the lock state every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ChSelectUI : MonoBehaviour {
	public int m_ChIndex;
	public UILabel m_CashText;
	public UISprite m_CashImage;
	public UISprite m_ChImage;
	public GameObject	m_EnemySelectImage;
	public GameObject	m_SelectImage;
	public GameObject	m_LockImage;
	public UISprite		m_NumImage;	
	public AudioClip	m_ChSound;
	public GameObject	m_ObjBuyLock;		// 캐릭터 구매전 잠김

	void Awake()
	{
		// A slot whose index is missing from the character table is hidden but still registered
		// with RoomMgr.
		if (TableManager.instance.m_CharacterTable.m_CharacterTable.ContainsKey(m_ChIndex) == false)
		{
			gameObject.SetActive (false);
		}

		RoomMgr.instance.m_ChSelectUI.Add (gameObject);
		if( null != m_ObjBuyLock )
		{
			m_ObjBuyLock.SetActive( false );
		}
	}

	void Update () 
	{
		// Owned characters and practice mode are never locked; otherwise the table's buy state
		// chooses between the priced lock and m_ObjBuyLock.
		if (MyInfoMgr.instance.CharList.ContainsKey((short)m_ChIndex) == true || MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			m_LockImage.SetActive (false);
		}
		else
		{
			if (TableManager.instance.m_CharacterTable.m_CharacterTable.ContainsKey(m_ChIndex) == true)
			{
				CharacterTable CharInfo = TableManager.instance.m_CharacterTable.m_CharacterTable[m_ChIndex];

				m_ObjBuyLock.SetActive( !CharInfo.m_bBuyState );
				m_LockImage.SetActive( CharInfo.m_bBuyState );
				m_CashText.gameObject.SetActive( CharInfo.m_bBuyState );
				m_CashImage.gameObject.SetActive( CharInfo.m_bBuyState );

				if(CharInfo.m_bBuyState)
				{
					m_CashImage.spriteName = CharInfo.m_iPoint > 0 ? "Shop_pt01" : "icon_cash";
					// The point price is shown when above zero, otherwise the cash price; the
					// format groups thousands, so 12345 shows as 12,345.
					m_CashText.text = string.Format( "{0:#,###,###0}", CharInfo.m_iPoint > 0 ? CharInfo.m_iPoint : CharInfo.m_iCash );
				}
			}
		}
	}

	public void InitUI()
	{
		m_ChImage.spriteName = "ff_main_Ch_" + m_ChIndex.ToString();

		if(RoomMgr.instance.m_ChrSelectBtn == gameObject)
		{
			SetChSelect();	
		}
		else
		{
			ReSetChSelect();
		}

		if (MyInfoMgr.instance.CharList.ContainsKey((short)m_ChIndex) == true || MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			m_LockImage.SetActive (false);
		}
		else
		{
			m_LockImage.SetActive (true);
			m_CashText.text = TableManager.instance.m_CharacterTable.m_CharacterTable[m_ChIndex].m_iCash.ToString(); 
		}

		m_EnemySelectImage.SetActive(false);

		// In ladder mode outside tournaments, an owned character shows a multiplier. It is x1 if
		// this character has ladder plays itself; otherwise x1 to x4 for zero to three characters
		// with plays. With more than three, the sprite is left as it was.
		if( MyInfoMgr.instance.IsLadderMatchMode() && 
			 !MyInfoMgr.instance.m_bTournamentMode &&
			 MyInfoMgr.instance.CharList.ContainsKey((short)m_ChIndex))
		{
			m_NumImage.gameObject.SetActive(true);
			// 현재 리스트에서 선택한 캐릭인덱스와 내가보유한 캐릭인덱스 정보랑 일치하는게 있으면 그캐릭은 이미 승급전했다.따라서 다른 캐릭 못쓴다
			if(MyInfoMgr.instance.CharList[(short)m_ChIndex].m_LadderPlayCount != 0)
			{
				m_NumImage.spriteName = "char_select_score_x1";
			}
			else
			{
				int m_LadderPlayCount = 0;
				foreach(KeyValuePair<short, Protocol.char_info> Info in MyInfoMgr.instance.CharList)
				{
					if(Info.Value.m_LadderPlayCount != 0)
					{
						m_LadderPlayCount++;
					}
				}

				if(m_LadderPlayCount == 0)
				{
					m_NumImage.spriteName = "char_select_score_x1";
				}
				else if(m_LadderPlayCount == 1)
				{
					m_NumImage.spriteName = "char_select_score_x2";
				}
				else if(m_LadderPlayCount == 2)
				{
					m_NumImage.spriteName = "char_select_score_x3";
				}
				else if(m_LadderPlayCount == 3)
				{
					m_NumImage.spriteName = "char_select_score_x4";
				}
			}
		}

		// The player's current owned character becomes the selection, and its sound plays 0.1 s
		// later through ChSoundPlay.
		if( MyInfoMgr.instance.CurrCharacter > 0 && 
			MyInfoMgr.instance.CurrCharacter == m_ChIndex &&
			MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter))
		{
			if( RoomMgr.instance.m_ChrSelectBtn != null )
			{
				RoomMgr.instance.m_ChrSelectBtn.GetComponent<ChSelectUI>().ReSetChSelect();
			}
			RoomMgr.instance.SetChrSelect(this.gameObject);
			this.SetChSelect();

			if( m_ChSound != null )
			{
				StartCoroutine(ChSoundPlay());
			}
		}
	}
	
	IEnumerator ChSoundPlay()
	{
		yield return new WaitForSeconds(0.1f);
		NGUITools.PlaySound(m_ChSound);
	}


	public void SetChSelect()
	{
		m_SelectImage.SetActive(true);
		NGUITools.PlaySound(Resources.Load("Sound/SoundUI_CharacterSelect") as AudioClip);
	}

	/// <summary>
	/// Hides the enemy marker while the enemy is being chosen, otherwise the player's own selection
	/// marker.
	/// </summary>
	public void ReSetChSelect()
	{
		if(RoomMgr.instance.m_bSelect)
		{
			m_EnemySelectImage.SetActive(false);
		}
		else
		{
			m_SelectImage.SetActive(false);
		}
	}
	
	/// <summary>
	/// Clicks do nothing while loading, when buy-locked, or on the character already chosen.
	/// </summary>
	public void OnClick()
	{
		if(RoomMgr.instance.m_bLoading)
		{
			return;
		}

		if( m_ObjBuyLock.activeSelf )
		{
			return;
		}

		// A locked slot opens the purchase message box instead of selecting.
		if(m_LockImage.activeSelf)
		{
			GameObject BuyMessage = Instantiate(Resources.Load("UI/ChBuyMessage")) as GameObject;
			BuyMessage.transform.parent = Camera.mainCamera.transform;
			BuyMessage.transform.localScale = Vector3.one;
			// z ends at 10 minus the UIRoot manual height, for example -710 for a height of 720.
			BuyMessage.transform.localPosition = Vector3.forward * 10f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;
			BuyMessage.GetComponent<ChBuyMessageBox>().CallMessageBox(m_ChIndex);
			return;
		}
		else if(MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode() || MyInfoMgr.instance.IsFriendMatchMode() || MyInfoMgr.instance.IsLadderMatchMode())
		{
			if(RoomMgr.instance.m_ChrSelectBtn == this.gameObject)
				return;

			if(RoomMgr.instance.m_ChrSelectBtn != null)
			{
				RoomMgr.instance.m_ChrSelectBtn.GetComponent<ChSelectUI>().ReSetChSelect();
			}

			RoomMgr.instance.SetChrSelect(this.gameObject);
			this.SetChSelect();
		}
		else
		{
			// In the remaining modes m_bSelect decides whether this click picks the enemy's
			// character or the player's own.
			if(RoomMgr.instance.m_bSelect)
			{
				if( m_ChIndex == RoomMgr.instance.m_shIndex )
					return;

				if(RoomMgr.instance.m_ChrSelectBtn != null)
				{
					RoomMgr.instance.m_ChrSelectBtn.GetComponent<ChSelectUI>().ReSetChSelect();
				}
				
				RoomMgr.instance.m_ChrSelectBtn = this.gameObject;
				MyInfoMgr.instance.EnemychInfo = MyInfoMgr.instance.EnemyInfo((short)m_ChIndex);
				RoomMgr.instance.SetEnemyChrSelect((short)m_ChIndex, true);
				m_EnemySelectImage.SetActive(true);
			}
			else
			{
				if( m_ChIndex == MyInfoMgr.instance.CurrCharacter )
					return;

				if(RoomMgr.instance.m_ChrSelectBtn != null)
				{
					RoomMgr.instance.m_ChrSelectBtn.GetComponent<ChSelectUI>().ReSetChSelect();
				}
				RoomMgr.instance.SetChrSelect(this.gameObject);
				this.SetChSelect();
			}
		}
		// Reached only after a selection changed; the early returns skip the sound.
		if(m_ChSound != null)
		{
			NGUITools.PlaySound(m_ChSound);
		}
	}

	void OnEnable()
	{
		InitUI();
	}
}
