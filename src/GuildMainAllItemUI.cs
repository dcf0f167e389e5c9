/*
 * Fills one row of the guild list with the guild's name, master nickname and rank, and selects
 * that guild when clicked. A click requests the guild's details by its stored key. It then moves
 * the highlight, tracked in GuildMainPanel.m_ObjSelect, to this row. SetRank caches the rank
 * sprites' starting positions the first time it runs.
 */
using UnityEngine;
using Protocol;

public class GuildMainAllItemUI : MonoBehaviour {
	
	public UISprite m_ImgMedal;
	public UILabel m_TextName;
	public UILabel m_TextMaster;
	public UISprite m_ImgBgOn;
	private GameObject m_objParent = null;
	public UISprite[] m_ImgRank = new UISprite[3];
	private long m_iDBKey = -1;
	private Vector3[] m_vRankBasePos = null;

	void OnClick() {
		SendPacket.instance.RequestSearchGuildInfo(string.Empty, m_iDBKey);
		EnableBgOn();
	}

	public void EnableBgOn() {
		if(null != m_objParent) {
			GuildMainPanel guildMainPanel = m_objParent.GetComponent<GuildMainPanel>();			
			if(null != guildMainPanel) {
				// The earlier selection is unlit before this row is recorded. Clicking the same
				// row again turns its highlight off and straight back on.
				if(null != guildMainPanel.m_ObjSelect) {
					GuildMainAllItemUI guildMainItem = guildMainPanel.m_ObjSelect.GetComponent<GuildMainAllItemUI>();

					if(null != guildMainItem) {
						guildMainItem.DisableBgOn();
					}
				}

				guildMainPanel.m_ObjSelect = this.gameObject;
			}
		}
		if(null != m_ImgBgOn) {
			m_ImgBgOn.gameObject.SetActive(true);
		}
	}

	public void DisableBgOn() {
		if(null != m_ImgBgOn) {
			m_ImgBgOn.gameObject.SetActive(false);
		}
	}

	public void SetParent(GameObject objParent) {
		m_objParent = objParent;
	}

	public void SetData(guild_list_info Info) {
		m_iDBKey = Info.m_GuildDBKey;
		SetRank(Info.m_iNumber);
		SetMedal(Info.m_iNumber);

		if(null != m_TextName) {
			m_TextName.text = Info.m_strGuildName;
		}

		if(null != m_TextMaster) {
			// Joins string 1024, a colon and a space before the master's nickname.
			m_TextMaster.text = TableManager.instance.GetString(1024) + ": " + Info.m_strMasterNickName;
		}
	}

	public void SetRank(int iRank) {
		if(null != m_ImgRank[0] && null != m_ImgRank[1] && null != m_ImgRank[2]) {
			// The cache is filled before any branch moves the sprites, so it holds the placement
			// they had at the first call.
			if(null == m_vRankBasePos) {
				m_vRankBasePos = new Vector3[3];
				for(byte i = 0; i < 3; ++i) {
					m_vRankBasePos[i] = m_ImgRank[i].gameObject.transform.localPosition;
				}
			}
			// 1000위 이상
			if(999 < iRank) {
				// From 1000 up no digits are drawn; only a hyphen sprite shows, in the middle
				// slot.
				m_ImgRank[2].gameObject.SetActive(false);
				m_ImgRank[1].gameObject.SetActive(true);
				m_ImgRank[0].gameObject.SetActive(false);
				m_ImgRank[1].spriteName = "text_image_guild_number_hyphen";
				m_ImgRank[1].MakePixelPerfect();
			}
			// 100<Rank<999 => ???4
			else if(99 < iRank) {
				// 250 gives 2, 5 and 0 in slots 0, 1 and 2. The ones sprite is then placed 5 units
				// left of its base and the hundreds sprite 5 units right, and all three shrink to
				// 70 percent of their current scale.
				m_ImgRank[2].spriteName = "num_main_ranking_s_"+(iRank%10).ToString();
				m_ImgRank[1].spriteName = "num_main_ranking_s_"+((iRank%100)/10).ToString();
				m_ImgRank[0].spriteName = "num_main_ranking_s_"+((iRank/100)).ToString();
				// These shifts are applied to the original placement, unlike the fixed positions
				// used for two digits.
				m_ImgRank[2].gameObject.transform.localPosition = m_vRankBasePos[2] - Vector3.right*5;
				m_ImgRank[0].gameObject.transform.localPosition = m_vRankBasePos[0] - Vector3.left*5;
				m_ImgRank[2].MakePixelPerfect();
				m_ImgRank[1].MakePixelPerfect();
				m_ImgRank[0].MakePixelPerfect();
				for(byte i = 0; i < 3; ++i) {
					m_ImgRank[i].gameObject.SetActive(true);
					m_ImgRank[i].gameObject.transform.localScale *= 0.7f;
				}
			}
			// iRank 9< <=99 => ??3
			else if(9 < iRank) {
				m_ImgRank[2].gameObject.SetActive(true);
				m_ImgRank[1].gameObject.SetActive(true);
				m_ImgRank[0].gameObject.SetActive(false);
				// For 47, 7 goes to x = -13 and 4 to x = -40, keeping their current y and z.
				m_ImgRank[2].gameObject.transform.localPosition = new Vector3(-13,m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);
				m_ImgRank[1].gameObject.transform.localPosition = new Vector3(-40,m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);			
				m_ImgRank[2].spriteName = "num_main_ranking_s_"+(iRank%10).ToString();
				m_ImgRank[1].spriteName = "num_main_ranking_s_"+(iRank/10).ToString();
				m_ImgRank[2].MakePixelPerfect();
				m_ImgRank[1].MakePixelPerfect();
			}
			// 0 < iRank <= 9 => ?2
			else if(0 < iRank) {
				m_ImgRank[0].gameObject.SetActive(false);
				m_ImgRank[1].gameObject.SetActive(true);
				m_ImgRank[2].gameObject.SetActive(false);			
				// Single digits use the large sprite set, shown in the middle slot only.
				m_ImgRank[1].spriteName = "num_main_ranking_b_"+iRank.ToString();
				m_ImgRank[1].MakePixelPerfect();
			}
			// iRank == 0
			else {
				m_ImgRank[0].gameObject.SetActive(false);
				m_ImgRank[1].gameObject.SetActive(false);
				m_ImgRank[2].gameObject.SetActive(false);
			}
		}
	}
	
	private void SetMedal(int iRank) {
		if(null == m_ImgMedal) {
			return;
		}
		m_ImgMedal.gameObject.SetActive(false);
	}

}
