/*
 * Fills one character list entry from a char_info record and, when selected, switches the lobby
 * character inventory panel to that character.
 */
using UnityEngine;
using Protocol;

public class ChListItem : MonoBehaviour {
	public UISprite m_ChImage;
	public UISprite m_LevelImage;
	public UILabel m_LevelText;
	public UILabel m_NameText;
	private short m_shIndex;
	
	public void SetItemText(char_info Info)
	{
		m_shIndex =  Info.m_RecKey; 
		m_ChImage.spriteName = "ff_main_Ch_" + Info.m_RecKey.ToString();
		// Level is the two reinforce levels averaged and rounded up: 3 and 4 give 3.5, shown as 4.
		int iLevel = Mathf.CeilToInt(((float)Info.m_byLowerReinforceLv + (float)Info.m_byUpperReinforceLv) / 2.0f );
		m_LevelText.text = iLevel.ToString();
		m_LevelImage.spriteName = GetLevelImg(iLevel);
		m_LevelImage.MakePixelPerfect();
		m_NameText.text = TableManager.instance.m_CharacterTable.m_CharacterTable[Info.m_RecKey].m_strName;
	}

	/// <summary>
	/// Bands are 1-7, 8-13, 14-19, 20-25, 26-30 and above 30; zero or negative levels get the same
	/// icon as 1-7.
	/// </summary>
	public string GetLevelImg(int iLevel)
	{
		if( iLevel >= 1 && iLevel < 8 )
		{
			return "lobby_level_icon01_02";
		}
		else if( iLevel >= 8 && iLevel < 14 )
		{
			return "lobby_level_icon01_01";
		}
		else if( iLevel >= 14 && iLevel < 20 )
		{
			return "lobby_level_icon01_03";
		}
		else if( iLevel >= 20 && iLevel <= 25 )
		{
			return "lobby_level_icon02_02";
		}
		else if( iLevel > 25 && iLevel <= 30 )
		{
			return "lobby_level_icon02_01";
		}
		else if( iLevel > 30 )
		{
			return "lobby_level_icon02_03";
		}
		return "lobby_level_icon01_02";

	}
	public void ChInvenSelect()
	{
		LobbyMgr.instance.InvenBtn();
		// Only when the panel shows a different character, its displayed object is destroyed and
		// the checkbox named after this index is checked.
		if(LobbyMgr.instance.m_PanelList[(int)LobbyMgr.enLobbyPanel.CHINVEN].GetComponent<ChInvenInfo>().m_iIndex != m_shIndex)
		{
			Object.DestroyObject(LobbyMgr.instance.m_PanelList[(int)LobbyMgr.enLobbyPanel.CHINVEN].GetComponent<ChInvenInfo>().m_ChObj);
			LobbyMgr.instance.m_PanelList[(int)LobbyMgr.enLobbyPanel.CHINVEN].GetComponent<ChInvenInfo>().m_ChObj = null;
			foreach(UICheckbox temp in LobbyMgr.instance.m_PanelList[(int)LobbyMgr.enLobbyPanel.CHINVEN].GetComponent<ChInvenInfo>().m_ChList)
			{
				if(temp.name == m_shIndex.ToString())
				{
					temp.isChecked = true;
				}
			}
		}		
	}
}
