/// <summary>
/// Lobby panels; each value is the panel's index in LobbyMgr.m_PanelList (7 = SetShop, 10 =
/// ItmeUpGradePanel, 11 = RandomBoxPanel, 12 = lobby main, 13 = ItemShopPanel, 14 = ChInvenInfo,
/// 17 = PostItemPopUp, 18 = QuestPanel, 19 = GuildMainPanel, 20 = TournamentPanel). NONE is no panel.
/// </summary>
public enum PanelType
{
	NONE = -1,
	OPTION = 0,
	RANKING = 2,
	BESTSCORE = 4,
	BADGESHOP = 5,
	COINSHOP = 6,
	CASHSHOP = 7,
	ITEMUPGRADE = 10,
	RANDOMBOX = 11,
	RandomBoxPanel = 11,
	MAIN = 12,
	ITEMSHOP = 13,
	CHINVENINFO = 14,
	QUESTPANEL = 18,
	GUILDPANEL = 19,
	TOURNAMENT = 20,
}

public enum enPanel
{
	QuestPanel = 18,
}

public enum PanelClassList
{
	Item = 13,
	ChInven = 14,
}

namespace NsLobby
{
	public enum ePanelType
	{
		ePT_POST_ITEM = 17,
	}
}
