using System.Linq;
using Xunit;

// Revenge: the ladder search finds the seeded player Zed, the stand-in plays him, and a ladder match
// ends by time in a loss. (The guild invite of the defeated opponent is in FightNetworkTests.)
public class RevengeTests
{
	// As the guild master Tora (region set): a lost ladder match, on to its world-league result.
	static readonly string[] LostLadder = Play.Lobby.Then(Play.Ladder);

	// Back in the lobby, the ladder panel's revenge tab.
	static readonly string[] RevengeTab = { "send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 LadderMatchPlay", "wait 1", "send m_PanelList8 TabBtn2 true", "wait 2" };

	static string Tora(params string[] lines) => Play.Run(new Player.Options { UserId = "tora" }, lines);

	const string Row = "m_RevengeListPanel/RevengeListUI(Clone)";

	[Fact]
	public void TheWinnerIsListedAndARevengeLoadsTheFight()
	{
		string[] s = Play.Screens(Tora(LostLadder.Then("send FightSceneMgr AiMatchEnd", "wait 8").Then(RevengeTab).Then("show",
			"send RevengeListUI(Clone) SendRevengeBtn", "wait 0.5", "send MessageBoxA(Clone) Btn1", "wait 3", "show",
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "show")));
		Assert.StartsWith("LobbyScene", s[0]);
		Assert.Contains(Row + "/m_NameText  UILabel.text=\"Zed\"", s[0]);
		Assert.Contains(Row + "/m_AreaText  UILabel.text=\"Hill Town\"", s[0]);
		Assert.StartsWith("Room", s[1]);
		Assert.Matches("^L?Scene\\d", s[2]);
		Assert.Contains("TagetUI/m_PlayerName  UILabel.text=\"Zed\"", s[2]);
	}

	// A second revenge on the same player within 30 s is refused (box 725); a row deleted leaves the list.
	[Fact]
	public void RevengeAgainTooSoonIsRefusedAndARowIsDeleted()
	{
		string[] s = Play.Screens(Tora(LostLadder.Then("send FightSceneMgr AiMatchEnd", "wait 8").Then(RevengeTab).Then(
			"send RevengeListUI(Clone) SendRevengeBtn", "wait 0.5", "send MessageBoxA(Clone) Btn1", "wait 3",
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "send FightSceneMgr CloseTutorial", "wait 5",
			"send FightSceneMgr MatchGiveUpBtn", "wait 8").Then(RevengeTab).Then(
			"send RevengeListUI(Clone) SendRevengeBtn", "wait 0.5", "show", "send MessageBoxA(Clone) Btn1",
			"send RevengeListUI(Clone) DeleteListBtn", "wait 1", "show")));
		Assert.Contains(Row + "/m_NameText  UILabel.text=\"Zed\"", s[0]);   // lost again by giving up: still listed
		Assert.Matches("MessageBoxA\\(Clone\\)/m_Text  UILabel.text=\"\\d+Message 725.\"", s[0]);
		Assert.StartsWith("LobbyScene", s[0]);
		Assert.DoesNotContain("RevengeListUI(Clone)", s[1]);
	}
}
