/*
 * Drives a slot-style reel that spins option labels for the dress item selected in RoomMgr, and
 * stops on the option already stored for that item in MyInfoMgr. PlayRoulette starts speeding up
 * in StartSpeed. After top speed has held for half a second, SetEndRoulette clears m_bEnd, and the
 * next label SetLabel assigns that matches the stored option starts EndSpeed. Update scrolls the
 * items and recycles each one that leaves the panel, and each recycle calls SetLabel. EndSpeed
 * halts the reel once the matching item sits near the centre, then SetButton refreshes the buttons
 * and price.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Roulette : MonoBehaviour {

	/// <summary>
	/// Reel items, each carrying a RouletteLabel; a recycled item is placed 50 units below the item
	/// its m_iPos names.
	/// </summary>
	public GameObject[] ListItem = new GameObject[6];
	public UIPanel m_Panel;
	/// <summary>
	/// While true, Update does nothing; EndSpeed and OnEnable set it to halt the reel.
	/// </summary>
	public bool m_bStop = false;
	public float m_fSpeed = 100.0f;
	/// <summary>
	/// Count of table options for the current mode, computed in Init; the option counter wraps back
	/// to 1 once it passes this count.
	/// </summary>
	public int m_iOptionMaxCount = 0;
	public int m_iOptionCurrCount = 0;
	/// <summary>
	/// Step within the current option, from 0 to m_iMaxStep; together with m_iOptionCurrCount it
	/// gives the next label SetLabel assigns.
	/// </summary>
	public int m_iOptionStepCount = 0;
	private float m_fMaxSpeed;
	/// <summary>
	/// False only between the end of acceleration and the first matching label; while it is false,
	/// SetLabel watches for the stored option so it can start slowing down.
	/// </summary>
	private bool m_bEnd;
	public GameObject m_RouletteBtn;
	public GameObject m_CloseBtn;
	public UILabel m_RouletteGold;
	public Animation m_Stick;
	public GameObject m_FxObj;
	public AudioClip m_PlaySnd;
	public AudioClip m_FxSnd;
	public AudioClip m_LeverSnd;
	/// <summary>
	/// Selects options with m_shType 1 instead of 0, and offsets label indices by 100.
	/// </summary>
	public bool m_bSpecial;

	private int m_iDressType;
	/// <summary>
	/// Highest step index per option: 1 for ROB, 2 for SUB, so each option shows two or three step
	/// labels.
	/// </summary>
	private int m_iMaxStep;

	public UILabel m_SetOptionLabel;
	public GameObject m_TipObj;
	/// <summary>
	/// Starting stopped with m_bEnd set means the first OnEnable skips its forced-stop branch, and
	/// no label can trigger deceleration.
	/// </summary>
	void Awake() {
		m_iOptionCurrCount = 1;
		m_iOptionStepCount = 0;
		m_fMaxSpeed = 500.0f;
		m_bEnd = true;
		m_bStop = true;
	}	
	// Use this for initialization
	void Init () {
		// m_iOptionCurrCount keeps its old value; SetLabel wraps it to 1 if it exceeds the new
		// count.
		m_iOptionMaxCount = 0;

		m_iDressType = TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iDressType;
		m_SetOptionLabel.text = TableManager.instance.GetString(422);//옵션 재설정
		if(m_iDressType == (int)ItemConstants.DS_Dress.ROB)
		{
			m_iMaxStep = 1;
			m_TipObj.SetActive (true);
			foreach(KeyValuePair<int, DressOptionTable> ele in TableManager.instance.m_DressOptionTable.m_DressOptionTable)
			{
				if(m_bSpecial && ele.Value.m_shType == 1)
				{
					m_iOptionMaxCount++;
				}
				else if(!m_bSpecial && ele.Value.m_shType == 0 )
				{
					m_iOptionMaxCount++;
				}
			}
		}
		else if(m_iDressType == (int)ItemConstants.DS_Dress.SUB)
		{
				m_iMaxStep = 2;
				m_TipObj.SetActive (false);
				foreach(KeyValuePair<int, SubDressOptionTable> ele in TableManager.instance.m_SubDressOptionTable.m_SubDressOptionTable)
				{
					if(m_bSpecial && ele.Value.m_shType == 1)
					{
						m_iOptionMaxCount++;
					}
					else if(!m_bSpecial && ele.Value.m_shType == 0 )
					{
						m_iOptionMaxCount++;
					}
				}
		}

		// Each call advances the counter, so consecutive items get consecutive option/step labels.
		foreach(GameObject ele in ListItem)
		{
			SetLabel(ele);
		}
	}

	/// <summary>
	/// m_bEnd stays true while speeding up, so no label can start deceleration before top speed is
	/// reached.
	/// </summary>
	public void PlayRoulette()
	{
		m_bEnd = true;
		m_bStop = false;
		m_fSpeed = 2.0f;
		m_Stick.Play ();
		NGUITools.PlaySound (m_LeverSnd);
		m_FxObj.SetActive(false);
		StartCoroutine("StartSpeed");
	}

	/// <summary>
	/// Adds 10 every 0.01 s by restarting itself. From 2, speed passes 500 after 50 increments
	/// (502) and is clamped to 500; half a second later, SetEndRoulette arms the stop check.
	/// </summary>
	IEnumerator StartSpeed()
	{
		yield return new WaitForSeconds(0.01f);
		m_fSpeed += 10.0f;	
		if(m_fMaxSpeed < m_fSpeed)
		{
			m_fSpeed = m_fMaxSpeed;
			yield return new WaitForSeconds(0.5f);
			SetEndRoulette();
		}
		else
		{
			StartCoroutine("StartSpeed");
		}
	}

	/// <summary>
	/// Drops 3 per tick above 200 (500 falls to 200 in 100 ticks), then only 0.02 per tick, so the
	/// reel creeps near 200 until the target item is centred. It keeps restarting itself until
	/// m_bStop is set.
	/// </summary>
	IEnumerator EndSpeed()
	{
		yield return new WaitForSeconds(0.01f);
		if(m_fSpeed <= 200.0f)
		{
			m_fSpeed -= 0.02f;
		}else{
			m_fSpeed -= 3.0f;
		}

		if(m_fSpeed <= 200.0f)
		{
			foreach(GameObject Info in ListItem)
			{
				// The stored m_iStep is one-based while label steps are zero-based, hence the +1.
				if(Info.GetComponent<RouletteLabel>().m_Index == MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_Option  
					&& Info.GetComponent<RouletteLabel>().m_Step+1 == MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_iStep)
				{
					// Within 3 units of y = 0 counts as centred. Stopping here also clears the
					// loading flag and calls RoomMgr.ReLevelUp.
					if(Mathf.Abs(Info.transform.localPosition.y) <= 3.0f)
					{
						m_fSpeed = 0.0f;
						m_bStop = true;
						MyInfoMgr.instance.m_bLoading = false;
						m_FxObj.SetActive(true);
						NGUITools.PlaySound (m_FxSnd);
						SetButton();
						RoomMgr.instance.ReLevelUp();
					}
				}
			}

			if(!m_bStop)
			{
				// Keeps the creep speed at 150 or more, so the reel cannot stall before the target
				// lines up.
				if( m_fSpeed < 150.0f)
				{
					m_fSpeed = 150.0f;
				}
				StartCoroutine("EndSpeed");
			}
		}
		else
		{
			StartCoroutine("EndSpeed");
		}
	}

	void Update () {
		if(m_bStop == true)
			return;

		// All items move first and are recycled afterwards, so repositioning uses this frame's
		// positions.
		foreach(GameObject elements in ListItem)
		{
			elements.transform.localPosition+=Vector3.up*Time.deltaTime*m_fSpeed;
		}

		foreach(GameObject elements in ListItem)
		{
			if(m_Panel.IsVisible(elements.transform.position) == false)
			{
				// Only items that left through the top are recycled, each placed 50 units below
				// the item named by its m_iPos.
				if(elements.transform.localPosition.y>0.0f)
				{
					elements.transform.localPosition = ListItem[elements.GetComponent<RouletteLabel>().m_iPos].transform.localPosition + Vector3.down*50.0f;
					NGUITools.PlaySound (m_PlaySnd);
					SetLabel(elements);
				}
			}
		}
	}

	/// <summary>
	/// Advances the step first, then the option. With m_iMaxStep 2 starting at option 1, step 0,
	/// calls produce (1,1), (1,2), (2,0), (2,1); once the option passes m_iOptionMaxCount, the
	/// labels restart at (1,0).
	/// </summary>
	void SetLabel(GameObject LabelUI)
	{	
		if( m_iOptionStepCount >= m_iMaxStep )
		{
			++m_iOptionCurrCount;
			m_iOptionStepCount = 0;
		}
		else
		{
			++m_iOptionStepCount;
		}

		if( m_iOptionCurrCount > m_iOptionMaxCount )
		{
			m_iOptionCurrCount = 1;
			m_iOptionStepCount = 0;	
		}
		
		// While armed, the first assigned label matching the stored option starts deceleration. An
		// option of 0 never matches, and setting m_bEnd keeps a second EndSpeed from starting.
		if( !m_bEnd && 
			MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_Option != 0 &&
			LabelUI.GetComponent<RouletteLabel>().m_Index == MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_Option &&
			LabelUI.GetComponent<RouletteLabel>().m_Step+1 == MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_iStep)
		{
			m_bEnd = true;
			StartCoroutine("EndSpeed");
		}

		// RouletteLabel looks the index up as a table key, so the offset of 100 must land on
		// existing special keys.
		if(m_bSpecial)
		{
			LabelUI.GetComponent<RouletteLabel>().SetLabel(m_iOptionCurrCount + 100, m_iOptionStepCount);
		}
		else
		{
			LabelUI.GetComponent<RouletteLabel>().SetLabel(m_iOptionCurrCount, m_iOptionStepCount);
		}
	}

	/// <summary>
	/// Called from StartSpeed after top speed; this arms the match check in SetLabel.
	/// </summary>
	public void SetEndRoulette()
	{
		m_bEnd = false;
	}

	/// <summary>
	/// If the panel was disabled mid-spin, the spin is finished as a stop: the loading flag is
	/// cleared and ReLevelUp is called, as EndSpeed would do.
	/// </summary>
	void OnEnable()
	{
		if(!m_bStop)
		{
			m_bStop = true;
			m_bEnd = true;
			m_fSpeed = 0.0f;
			MyInfoMgr.instance.m_bLoading = false;
			RoomMgr.instance.ReLevelUp();
		}
		Init ();
		// Init runs before the coroutines are cleared so the option count and labels match the
		// current item.
		StopAllCoroutines();
		m_FxObj.SetActive(false);

		m_CloseBtn.GetComponent<UISprite>().spriteName = "btn_close_normal";
		m_CloseBtn.GetComponent<UISprite>().MakePixelPerfect();


		// When an item is centred and the dress has a nonzero option at m_OptionIndex, that option
		// is shown and the price drops to 40% of cost. For example, a cost of 5000 shows 2,000.
		foreach(GameObject Info in ListItem)
		{
			if(Mathf.Abs(Info.transform.localPosition.y) <= 3.0f
			   && MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList.Count > RoomMgr.instance.m_OptionIndex  
			   && MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_Option != 0)
			{
				Info.GetComponent<RouletteLabel>().SetLabel(MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_Option, MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList[RoomMgr.instance.m_OptionIndex].m_iStep-1);
				m_RouletteBtn.GetComponent<UISprite>().spriteName = "btn_costume_option_cancle02_normal";
				m_RouletteBtn.GetComponent<UISprite>().MakePixelPerfect();

				float fCost = 0.0f;
				if(m_bSpecial)
				{
					fCost = (float)TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iSpecialOptionCost;
				}
				else
				{
					fCost = (float)TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iOptionCost;
				}

				// The custom format drops decimals by rounding and groups thousands with
				// separators.
				m_RouletteGold.text = string.Format("{0:#,###,###0}", fCost * 0.4f);

				return;
			}
		}
		
		// With no existing option, the confirm sprite and the full cost are shown.
		m_RouletteBtn.GetComponent<UISprite>().spriteName = "btn_costume_option_ok02_normal";
		m_RouletteBtn.GetComponent<UISprite>().MakePixelPerfect();


		if(m_bSpecial)
		{
			m_RouletteGold.text = string.Format("{0:#,###,###0}", TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iSpecialOptionCost);//골드
		}
		else
		{
			m_RouletteGold.text = string.Format("{0:#,###,###0}", TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iOptionCost);//골드

		}

		return;
	}

	/// <summary>
	/// Ignored while MyInfoMgr's loading flag is set; EndSpeed and OnEnable clear that flag when a
	/// spin ends.
	/// </summary>
	void OptionAddPopOK()
	{
		if(MyInfoMgr.instance.m_bLoading)
		{
			return;
		}

		SendPacket.instance.RequestDressOption(MyInfoMgr.instance.CurrCharacter,(short)RoomMgr.instance.m_iIndex, RoomMgr.instance.m_OptionIndex);
	}

	/// <summary>
	/// With an option slot at m_OptionIndex, shows the cancel and confirm sprites and 40% of the
	/// cost; without one, shows confirm and close sprites and the full cost.
	/// </summary>
	void SetButton()
	{
		if(MyInfoMgr.instance.DressItemList[RoomMgr.instance.m_iIndex].m_OptionList.Count > RoomMgr.instance.m_OptionIndex)
		{
			m_RouletteBtn.GetComponent<UISprite>().spriteName = "btn_costume_option_cancle02_normal";
			m_RouletteBtn.GetComponent<UISprite>().MakePixelPerfect();

			m_CloseBtn.GetComponent<UISprite>().spriteName = "btn_costume_option_ok_normal";
			m_CloseBtn.GetComponent<UISprite>().MakePixelPerfect();

			if(m_bSpecial)
			{
				m_RouletteGold.text = string.Format("{0:#,###,###0}", (float)TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iSpecialOptionCost * 0.4f);//골드
			}
			else
			{
				m_RouletteGold.text = string.Format("{0:#,###,###0}", (float)TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iOptionCost * 0.4f);//골드
			}
		}
		else
		{
			m_RouletteBtn.GetComponent<UISprite>().spriteName = "btn_costume_option_ok02_normal";
			m_RouletteBtn.GetComponent<UISprite>().MakePixelPerfect();

			m_CloseBtn.GetComponent<UISprite>().spriteName = "btn_close_normal";
			m_CloseBtn.GetComponent<UISprite>().MakePixelPerfect();


			if(m_bSpecial)
			{
				m_RouletteGold.text = string.Format("{0:#,###,###0}",TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iSpecialOptionCost);//골드
			}
			else
			{
				m_RouletteGold.text = string.Format("{0:#,###,###0}",TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iOptionCost);//골드

			}
		}
	}
}
