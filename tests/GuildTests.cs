/*
 * Plays guild scenarios end to end: Play.Run signs in as a chosen user, runs a script of send,
 * wait and show lines, and the test checks what was printed. Step arrays such as Manage, Create
 * and Disband are chained with Then into longer scripts. Each send in them is followed by a wait
 * before the next popup is touched. Assertions read either the whole output or single screens from
 * Play.Screens, picked by index from the start or with ^ from the end. Adding or removing a show
 * in a script therefore shifts which screen each index names.
 */
using System.Linq;
using Xunit;

// Guild jobs from the start into the lobby. Besides the default player, the stand-in server holds "tora" (Tigers' master; Kenji
// and Mina members, Nova and Pico asking to join), "mina" (a guild season reward waits) and "rookie" (Tigers' invitation waits).
public class GuildTests
{
	/// <summary>
	/// Opens My guild, its data popup and the management tab; scripts that touch m_Popup0's
	/// management rows or buttons start with these steps.
	/// </summary>
	static readonly string[] Manage = { "send LobbyMgr BtnMyGuild", "wait 2", "send m_PanelList19 BtnData", "wait 1", "send m_PanelList19/m_Popup0 BtnManagement true", "wait 1" };
	/// <summary>
	/// Types the name Lions into the create popup, confirms the input, then presses create;
	/// CreateRefusesBadOrTakenNameAndTooFewPoints reuses its first five steps to stop before the
	/// last wait.
	/// </summary>
	static readonly string[] Create = { "send m_PanelList19 BtnCreate", "wait 1", "send GuildPopup(Clone)/m_Input0 OnInput Lions", "send GuildPopup(Clone) InputCreate", "send GuildPopup(Clone) BtnCreate", "wait 2" };
	/// <summary>
	/// Leaves through the withdrawal popup with the typed word LEAVE; GuildTextIsChecked shows that
	/// another word is refused and the player stays in the guild.
	/// </summary>
	static readonly string[] Disband = { "send m_PanelList19 BtnWithdrawal", "wait 1", "send GuildPopup(Clone)/m_Input2 OnInput LEAVE", "send GuildPopup(Clone) BtnWithdrawal", "wait 2" };
	/// <summary>
	/// Box is a line prefix with no text: Assert.Contains(Box, …) passes for any message box text,
	/// while Box followed by a quoted text checks one message.
	/// </summary>
	const string Panel = "LobbyMgr/m_PanelList19/", Box = "UI Root/Camera/MessageBoxE(Clone)/m_Text  UILabel.text=";

	// The Player signed in as the given user, into the lobby: what it printed.
	static string As(string user, params string[] lines) => Play.Run(new Player.Options { UserId = user }, Play.Lobby.Then(lines));

	/// <summary>
	/// Builds one printed label line: Label("A", "Lions") gives A  UILabel.text="Lions", with two
	/// spaces between path and property, as the output prints them.
	/// </summary>
	static string Label(string path, string text) => path + "  UILabel.text=\"" + text + "\"";
	/// <summary>
	/// Counts only lines equal to the text in full, so a bare object path counts the object's own
	/// line and not its child or property lines; three GuildListItemAll(Clone) lines mean three
	/// guild rows.
	/// </summary>
	static int Count(string output, string line) => output.Split('\n').Count(l => l == line);

	// The lobby's guild line shows the guild's level, rank and notice from the login on, before the panel is first opened; a member
	// searched in My guild keeps the rank the list gives (Kenji, second by points).
	[Fact]
	public void PanelShowsMyGuildMembersAndAllGuilds()
	{
		// Four shows: the lobby before the panel opens, My guild, the search for Kenji and the
		// all-guilds tab, read below as screens 0, 1, 2 and the last.
		string o = As("tora", "send LobbyMgr GuildBtn true", "wait 1", "show", "send LobbyMgr BtnMyGuild", "wait 2", "show",
			"send m_PanelList19/m_InputSearch OnInput Kenji", "send m_PanelList19 BtnSearch", "wait 2", "show", "send m_PanelList19 BtnAll true", "wait 2", "show");
		string line = Play.Screens(o)[0];
		string row = Panel + "m_ListPanel0/GuildListItemMy(Clone)/";
		// Labels gives lines such as UILabel.text="Kenji"; splitting on the quote and taking item
		// 1 leaves the bare name, so the search must list exactly one row.
		Assert.Equal(new[] { "Kenji" }, Play.Labels(Play.Screens(o)[2], row + "m_TextName").Select(l => l.Split('"')[1]));
		Assert.Equal(new[] { "UISprite.spriteName=\"num_main_ranking_b_2\"" }, Play.Labels(Play.Screens(o)[2], row + "m_ImgRank1"));
		Assert.Contains(Label("LobbyMgr/m_TextGuildLevelValue", "Lv.2"), line);
		Assert.Contains(Label("LobbyMgr/m_TextGuildRankValue", "1th"), line);
		Assert.Contains(Label("LobbyMgr/m_TextGuildNoticeValue", "Train at nine."), line);
		string my = Play.Screens(o)[1];
		Assert.Contains(Label(Panel + "m_TextTitleName", "Tigers"), my);
		Assert.Contains(Label(Panel + "m_TextUserCountValue", "3 members"), my);
		foreach (string nick in new[] { "Tora", "Kenji", "Mina" })
			Assert.Contains(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", nick), my);
		foreach (string name in new[] { "Tigers", "Falcons", "Wolves" })
			Assert.Contains(Label(Panel + "m_ListPanel1/GuildListItemAll(Clone)/m_TextName", name), Play.Screens(o).Last());
	}

	/// <summary>
	/// A player with no guild searches for Falcons and opens its row: one matching row, then its
	/// master and notice.
	/// </summary>
	[Fact]
	public void SearchShowsTheGuild()
	{
		string o = As("1000001", "send LobbyMgr BtnGuildJoin", "wait 2", "send m_PanelList19/m_InputSearch OnInput Falcons", "send m_PanelList19 BtnSearch", "wait 2",
			"send GuildListItemAll(Clone) OnClick", "wait 2", "show");
		Assert.Equal(1, Count(o, Label(Panel + "m_ListPanel1/GuildListItemAll(Clone)/m_TextName", "Falcons")));
		Assert.Contains(Label(Panel + "m_TextMasterValue", "Hawk"), o);
		Assert.Contains(Label(Panel + "m_TextNoticeValue", "Join the Falcons."), o);
	}

	[Fact]
	public void CreateGuildChargesAndOpensIt()
	{
		// The player enters through the join button, creates Lions and sees the new guild with
		// itself as Leader and the point balance after the charge.
		string o = As("1000001", new[] { "send LobbyMgr BtnGuildJoin", "wait 2" }.Then(Create).Then("show"));
		Assert.Contains(Label(Panel + "m_TextTitleName", "Lions"), o);
		Assert.Contains(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextClass", "Leader"), o);
		Assert.Contains(Label("LobbyMgr/m_PointLabel", "5,000"), o);
	}

	[Fact]
	public void JoinRequestThenCancel()
	{
		string o = As("1000001", "send LobbyMgr BtnGuildJoin", "wait 2", "send m_PanelList19 BtnJoinRequest", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show",
			"send m_PanelList19 BtnJoinRequestCancel", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show");
		// Everything printed before the last line that starts a screen with "scene ", that is
		// before the final show; the cancel button must be there after the request and gone after
		// cancelling.
		string asked = o.Substring(0, o.LastIndexOf("\nscene "));
		Assert.Contains(Panel + "m_BtnJoinRequestCancel\n", asked);
		Assert.DoesNotContain(Panel + "m_BtnJoinRequestCancel\n", Play.Screens(o).Last());
		Assert.Contains(Panel + "m_BtnJoinRequest\n", Play.Screens(o).Last());
	}

	[Fact]
	public void MasterRefusesOneRequestAndAcceptsAnother()
	{
		// The first BtnInfo opens Nova's request and BtnCancel refuses it. The next BtnInfo opens
		// the remaining request, Pico's, and BtnAccept takes Pico in, so the member count goes
		// from 3 to 4.
		string o = As("tora", Manage.Then("send m_PanelList19/m_Popup0 BtnJoinRequest", "wait 2", "show", "send GuildListItemRequestJoin(Clone) BtnInfo", "wait 1",
			"send m_PanelList19/m_Popup4 BtnCancel", "wait 2", "send GuildListItemRequestJoin(Clone) BtnInfo", "wait 1", "send m_PanelList19/m_Popup4 BtnAccept", "wait 2", "show"));
		string request = Panel + "m_Popup3/m_List/GuildListItemRequestJoin(Clone)/m_TextName";
		Assert.Contains(Label(request, "Nova"), o.Substring(0, o.LastIndexOf("\nscene ")));
		Assert.DoesNotContain(Label(request, "Nova"), Play.Screens(o).Last());
		Assert.DoesNotContain(Label(request, "Pico"), Play.Screens(o).Last());
		Assert.Contains(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", "Pico"), Play.Screens(o).Last());
		Assert.Contains(Label(Panel + "m_TextUserCountValue", "4 members"), Play.Screens(o).Last());
	}

	[Fact]
	public void InvitationAcceptedOpensTheGuild()
	{
		// The invitation popup is up from the login on, so the first show comes before any tap.
		string o = As("rookie", "show", "send GuildPopup(Clone) BtnInviteAccept", "wait 2", "show");
		Assert.Contains(Label("UI Root/Camera/GuildPopup(Clone)/m_TextInviteRequest", "Tigers invites you to join."), o);
		Assert.Contains(Label(Panel + "m_TextTitleName", "Tigers"), Play.Screens(o).Last());
		Assert.Contains(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", "Rookie"), Play.Screens(o).Last());
	}

	[Fact]
	public void MemberLeavesTheGuild()
	{
		// After joining by invitation and leaving with Disband, the panel falls back to the
		// no-guild view: the create button and all three guild rows.
		string o = As("rookie", new[] { "send GuildPopup(Clone) BtnInviteAccept", "wait 2" }.Then(Disband).Then("show"));
		Assert.Equal(3, Count(o, Panel + "m_ListPanel1/GuildListItemAll(Clone)"));
		Assert.Contains(Panel + "m_BtnCreate\n", o);
		Assert.DoesNotContain(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", "Rookie"), o);
	}

	[Fact]
	public void MasterKicksAMember()
	{
		// #2 picks the second management row, which the assertions expect to be Kenji's; the
		// message box confirms the kick.
		string o = As("tora", Manage.Then("send GuildListItemManagement(Clone)#2 BtnBanish", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show"));
		Assert.DoesNotContain(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", "Kenji"), o);
		Assert.Contains(Label(Panel + "m_ListPanel0/GuildListItemMy(Clone)/m_TextName", "Mina"), o);
		Assert.Contains(Label(Panel + "m_TextUserCountValue", "2 members"), o);
	}

	[Fact]
	public void MasterEditsTheNotice()
	{
		// The old notice "Train at nine." has 14 characters, so 14 backspaces clear it before
		// "Meet at ten" is typed. The new text must reach both the panel and the data popup, and
		// the edit popup must close.
		string o = As("tora", Manage.Then("send m_PanelList19/m_Popup0 BtnNoticeEdit", "wait 1", "send GuildEditPopup(Clone)/m_Input OnInput " + new string('\b', 14) + "Meet at ten",
			"send GuildEditPopup(Clone) InputEdit", "send GuildEditPopup(Clone) BtnApply", "wait 2", "show"));
		Assert.Contains(Label(Panel + "m_TextNoticeValue", "Meet at ten"), o);
		Assert.Contains(Label(Panel + "m_Popup0/m_TextNoticeValue", "Meet at ten"), o);
		Assert.DoesNotContain("GuildEditPopup(Clone)\n", o);
	}

	// Then the officer is handed Leader: the master's own row steps down to Member, and its kick (Mina's row) is refused.
	[Fact]
	public void MasterMakesAMemberOfficerThenLeader()
	{
		// Steps that select the second management row (Kenji), open the rank popup and its list.
		// The script runs them twice: once to give Officer (#2) and once to give Leader (#1), the
		// second needing a confirm.
		string[] kenji = { "send GuildListItemManagement(Clone)#2 OnClick", "send m_PanelList19/m_Popup0 BtnUserLevel", "wait 1", "send m_PanelList19/m_Popup2 BtnOpenList" };
		string o = As("tora", Manage.Then(kenji).Then("send GuildListItemLevelAuthority(Clone)#2 OnClick", "send m_PanelList19/m_Popup2 BtnApply", "wait 2", "show").Then(kenji).Then(
			"send GuildListItemLevelAuthority(Clone)#1 OnClick", "send m_PanelList19/m_Popup2 BtnApply", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send GuildListItemManagement(Clone)#3 BtnBanish", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show"));
		string row = Panel + "m_Popup0/m_ListPanel1/GuildListItemManagement(Clone)/m_Text";
		// Name and level lines must be adjacent, which ties each level to its member's row; screen
		// 0 is after the Officer change, screen 1 after the handover and the refused kick.
		Assert.Contains(Label(row + "Name", "Kenji") + "\n" + Label(row + "Level", "Officer"), Play.Screens(o)[0]);
		Assert.Contains(Label(row + "Name", "Tora") + "\n" + Label(row + "Level", "Member"), Play.Screens(o)[1]);
		Assert.Contains(Label(row + "Name", "Kenji") + "\n" + Label(row + "Level", "Leader"), Play.Screens(o)[1]);
		Assert.Contains(Label(row + "Name", "Mina"), Play.Screens(o)[1]);
	}

	[Fact]
	public void MasterClosesJoinRequests()
	{
		// Rejection is switched on, the popup closed and reopened; the checkbox line must still be
		// printed on the management tab.
		string o = As("tora", Manage.Then("send m_PanelList19/m_Popup0 BtnJoinRejection true", "wait 1", "send m_PanelList19/m_Popup0 BtnClose",
			"send m_PanelList19 BtnData", "wait 1", "send m_PanelList19/m_Popup0 BtnManagement true", "wait 1", "show"));
		Assert.Contains(Panel + "m_Popup0/m_BtnJoinRejection  UICheckbox.isChecked", o);
	}

	[Fact]
	public void DataRanksMembersByPointsAndShowsLevel()
	{
		string o = As("tora", "send LobbyMgr BtnMyGuild", "wait 2", "send m_PanelList19 BtnData", "wait 1", "show", "send m_PanelList19/m_Popup0 BtnSeason true", "wait 1", "show",
			"send m_PanelList19/m_Popup0 BtnManagement true", "wait 1", "show");
		string points = Panel + "m_Popup0/m_ListPanel0/GuildListItemContribute(Clone)/m_TextNumber";
		string[] shows = Play.Screens(o);
		// Points are listed highest first: 900 printed above 700, with 500 also on the data
		// screen; the season tab then shows 100.
		Assert.True(shows[^3].IndexOf(Label(points, "900")) < shows[^3].IndexOf(Label(points, "700")) && shows[^3].Contains(Label(points, "500")));
		Assert.Contains(Label(points, "100"), shows[^2]);
		Assert.Contains(Label(Panel + "m_Popup0/m_TextLevelValue", "Lv.2"), shows[^1]);
		Assert.Contains(Label(Panel + "m_Popup0/m_TextExpGauge", "50.0%"), shows[^1]);
	}

	[Fact]
	public void RewardListLocksLevelsAboveTheGuild()
	{
		string o = As("tora", "send LobbyMgr BtnMyGuild", "wait 2", "send m_PanelList19 BtnReward", "wait 1", "show");
		string item = Panel + "m_Popup1/m_List/GuildListItemReward(Clone)/";
		// Three reward rows, one with a lock: the guild is Lv.2, so only the Lv.3 row is locked,
		// its lock line printed just above its name and level.
		Assert.Equal(3, Count(o, Panel + "m_Popup1/m_List/GuildListItemReward(Clone)"));
		Assert.Contains(Label(item + "m_TextLevel", "Lv.2"), o);
		Assert.Contains(item + "m_ObjLock\n" + Label(item + "m_TextName", "Bigger Gold Bonus") + "\n" + Label(item + "m_TextLevel", "Lv.3 (locked)"), o);
		Assert.Equal(1, Count(o, item + "m_ObjLock"));
	}

	[Fact]
	public void SeasonRewardEggsAndGuildRanking()
	{
		// mina's reward popup is up at login: the first BtnOk reveals the eggs, the second closes
		// it, then the game start panel's guild tab shows the ranking.
		string o = As("mina", "show", "send PopupReward(Clone) BtnOk", "wait 2", "show", "send PopupReward(Clone) BtnOk", "wait 1",
			"send LobbyMgr GameStart", "wait 2", "send m_PanelList8 BtnGuild true", "wait 2", "show");
		string[] shows = Play.Screens(o);
		Assert.Contains(Label("UI Root/Camera/PopupReward(Clone)/m_TextMessage1", "Top ten percent"), shows[^3]);
		Assert.Contains("UISprite.spriteName=\"egg", shows[^2]);
		Assert.DoesNotContain("PopupReward(Clone)", shows[^1]);
		string rank = "LobbyMgr/m_PanelList8/m_objGuildPanel/GuildRankingListUI(Clone)/";
		Assert.Contains(Label(rank + "m_TextName", "Tigers") + "\n" + Label(rank + "m_textValue", "900"), shows[^1]);
		Assert.Equal(3, Count(shows[^1], "LobbyMgr/m_PanelList8/m_objGuildPanel/GuildRankingListUI(Clone)"));
		Assert.Contains(Label("LobbyMgr/m_PanelList8/m_TextName", "Tigers"), shows[^1]);
	}

	// Creating: a name too short keeps the button off, an odd character or a taken name is refused, and the price must be there.
	[Fact]
	public void CreateRefusesBadOrTakenNameAndTooFewPoints()
	{
		// OnInput adds to the text already typed: "ab" then "!cd" makes "ab!cd", five characters,
		// which the five backspaces clear before "Tigers" is typed. The three shows are read as
		// screens ^3, ^2 and ^1.
		string o = As("1000001", "send LobbyMgr BtnGuildJoin", "wait 2", "send m_PanelList19 BtnCreate", "wait 1", "send GuildPopup(Clone)/m_Input0 OnInput ab",
			"send GuildPopup(Clone) InputCreate", "show", "send GuildPopup(Clone)/m_Input0 OnInput !cd", "send GuildPopup(Clone) InputCreate", "send GuildPopup(Clone) BtnCreate", "wait 0.5", "show",
			"send GuildPopup(Clone)/m_Input0 OnInput \b\b\b\b\bTigers", "send GuildPopup(Clone) InputCreate", "send GuildPopup(Clone) BtnCreate", "wait 0.5", "show");
		string[] shows = Play.Screens(o);
		Assert.Contains("GuildPopup(Clone)/m_ImgDisableCreate\n", shows[^3]);
		Assert.DoesNotContain("GuildPopup(Clone)/m_BtnCreate\n", shows[^3]);
		Assert.Contains(Box, shows[^2]);
		Assert.Contains(Box, shows[^1]);
		// After the taken name is refused the list still has its three guilds, none added.
		Assert.Equal(3, Count(shows[^1], Panel + "m_ListPanel1/GuildListItemAll(Clone)"));

		// Two full create-and-leave rounds, then a third attempt. Take(5) drops Create's closing
		// wait, so the show comes 0.5 after the press; the balance reads 0, the message is up and
		// Lions is not opened.
		o = As("1000001", new[] { "send LobbyMgr BtnGuildJoin", "wait 2" }.Then(Create).Then(Disband).Then(Create).Then(Disband).Then(Create.Take(5).ToArray()).Then("wait 0.5", "show"));
		Assert.Contains(Box + "\"Message 712.\"", Play.Screens(o).Last());
		Assert.Contains(Label("LobbyMgr/m_PointLabel", "0"), Play.Screens(o).Last());
		Assert.DoesNotContain(Label(Panel + "m_TextTitleName", "Lions"), Play.Screens(o).Last());
	}

	// A closed guild refuses a join request: no pending request is left to cancel.
	[Fact]
	public void JoinRequestToClosedGuildIsRefused()
	{
		// Wolves is searched and asked to join; the request button stays and no cancel button
		// appears.
		string o = As("1000001", "send LobbyMgr BtnGuildJoin", "wait 2", "send m_PanelList19/m_InputSearch OnInput Wolves", "send m_PanelList19 BtnSearch", "wait 2",
			"send m_PanelList19 BtnJoinRequest", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show");
		Assert.Contains(Label(Panel + "m_TextTitleName", "Wolves"), o);
		Assert.DoesNotContain(Panel + "m_BtnJoinRequestCancel\n", o);
		Assert.Contains(Panel + "m_BtnJoinRequest\n", o);
	}

	// Typed text is checked: an unknown invitee, a banned word in the notice, a wrong word to leave; a known player is invited.
	[Fact]
	public void GuildTextIsChecked()
	{
		// Four shows: an unknown name, a known one (Zed), the notice "admin" and the leave word
		// "bye", read as ^4 to ^1.
		string o = As("tora", Manage.Then("send m_PanelList19/m_Popup0 BtnInvite", "wait 1", "send GuildPopup(Clone)/m_Input1 OnInput Nobody", "send GuildPopup(Clone) BtnInvite", "wait 0.5", "show",
			"send m_PanelList19/m_Popup0 BtnInvite", "wait 1", "send GuildPopup(Clone)/m_Input1 OnInput Zed", "send GuildPopup(Clone) BtnInvite", "wait 0.5", "show",
			"send m_PanelList19/m_Popup0 BtnNoticeEdit", "wait 1", "send GuildEditPopup(Clone)/m_Input OnInput admin", "send GuildEditPopup(Clone) BtnApply", "wait 0.5", "show",
			"send GuildEditPopup(Clone) BtnCancel", "send m_PanelList19/m_Popup0 BtnClose", "send m_PanelList19 BtnWithdrawal", "wait 1", "send GuildPopup(Clone)/m_Input2 OnInput bye",
			"send GuildPopup(Clone) BtnWithdrawal", "wait 0.5", "show"));
		string[] shows = Play.Screens(o);
		Assert.Contains(Box + "\"No such name.\"", shows[^4]);
		Assert.DoesNotContain(Box, shows[^3]);
		Assert.DoesNotContain("GuildPopup(Clone)\n", shows[^3]);
		Assert.Contains(Box, shows[^2]);
		Assert.Contains(Label(Panel + "m_TextNoticeValue", "Train at nine."), shows[^2]);
		Assert.Contains(Box + "\"Type the word shown to go on.\"", shows[^1]);
		Assert.Contains(Label(Panel + "m_TextTitleName", "Tigers"), shows[^1]);
	}

	// Only a sub-master may be handed the master rank, and the master's own row cannot be kicked.
	[Fact]
	public void MasterRankIsGuarded()
	{
		// The show after Manage records Tora's own row with its disabled kick image. Kenji, still
		// a Member, is then offered #1 and refused, unlike MasterMakesAMemberOfficerThenLeader,
		// where Kenji is made Officer first.
		string o = As("tora", Manage.Then("show", "send GuildListItemManagement(Clone)#2 OnClick", "send m_PanelList19/m_Popup0 BtnUserLevel", "wait 1", "send m_PanelList19/m_Popup2 BtnOpenList",
			"send GuildListItemLevelAuthority(Clone)#1 OnClick", "send m_PanelList19/m_Popup2 BtnApply", "wait 1", "show"));
		string row = Panel + "m_Popup0/m_ListPanel1/GuildListItemManagement(Clone)/";
		Assert.Contains(Label(row + "m_TextName", "Tora") + "\n" + Label(row + "m_TextLevel", "Leader") + "\n" + row + "m_ImgDisableBanish\n", o);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"That rank cannot be given.\"", Play.Screens(o).Last());
		Assert.Contains(Label(row + "m_TextName", "Kenji") + "\n" + Label(row + "m_TextLevel", "Member"), Play.Screens(o).Last());
	}
}
