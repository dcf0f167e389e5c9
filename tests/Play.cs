using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in and the game's singletons are static: one Player runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the Player as a user does: typed lines in, what it prints out, on a fresh persistent folder and a free port.
static class Play
{
	// From the start through the title (low-graphics box, notice, terms) into the lobby.
	public static readonly string[] ToLobby = {
		"wait 5", "send MessageLowType(Clone) Btn1", "wait 5", "send MessageNotice(Clone) Btn1", "wait 5",
		"send TitleMgr Chack1 true", "send TitleMgr Chack2 true", "wait 3", "send TitleMgr GameStartBtn", "wait 10" };

	// On into the lobby, past its first-run tutorial and the event notice.
	public static readonly string[] Lobby = ToLobby.Then("send LobbyMgr CloseTutoria", "wait 2", "send LobbyMgr CloseEventNotice", "wait 3");

	// From the lobby, the game-mode button of a new player: the region picker, the first region and its first town confirmed;
	// the game-mode panel opens.
	public static readonly string[] Region = { "send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList16 Area01Btn", "wait 1",
		"send m_AreaList0/AreaListUI(Clone) OnClick", "send m_PanelList16 Area02Btn", "wait 1", "send m_AreaList1/AreaListUI(Clone) OnClick",
		"send m_PanelList16 SetRegionBtn", "wait 2" };

	// On into an AI stage match: the pick room's two presses (character, outfit), the fight loaded with its tutorial up.
	public static readonly string[] AiFight = Region.Then("send m_PanelList8 AIModePlay", "wait 5", "send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 12");

	// From the lobby, for a player with a region: a ladder match against the stand-in's player, ending by time on the world-league result.
	public static readonly string[] Ladder = { "send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 LadderMatchPlay", "wait 1",
		"send m_PanelList8 FindUserBtn", "wait 3", "send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10",
		"send FightSceneMgr CloseTutorial", "wait 115" };

	// What the lines naming the object path hold, in order, in the last `show` of an output (or in the one screen given).
	public static string[] Labels(string shown, string path) =>
		shown.Substring(shown.LastIndexOf("\nscene ") + 1).Split('\n').Where(l => l.Contains(path + "  ")).Select(l => l.Substring(l.IndexOf("  ") + 2).Trim()).ToArray();

	// A fight button (A, B or S) tapped as fast as a thumb can, for that many seconds.
	public static string[] Tapping(string button, double seconds) => Enumerable.Range(0, (int)(seconds / 0.06))
		.SelectMany(i => new[] { "send FightSceneMgr Set" + button + "ButtonPress", "wait 0.03", "send FightSceneMgr Set" + button + "ButtonRelease", "wait 0.03" }).ToArray();

	public static string Run(params string[] lines) => Run(new Player.Options(), lines);

	// With these settings (another user, friends, a data folder); Speed, Persistent and Port are filled in here.
	public static string Run(Player.Options options, params string[] lines) => Run(options, 0, lines);

	// At the real clock's pace (--speed 1): a fight's own timers run on the wall clock, so its blows land only so.
	public static string RunInRealTime(Player.Options options, params string[] lines) => Run(options, 1, lines);

	static string Run(Player.Options options, double speed, string[] lines)
	{
		options.Speed = speed;
		options.Persistent = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
		options.Port = 0;
		var output = new StringWriter();
		try {
			Player.Run(options, new StringReader(string.Join("\n", lines) + "\nquit\n"), output);
		}
		finally {
			if (Directory.Exists(options.Persistent)) Directory.Delete(options.Persistent, true);
		}
		return output.ToString();
	}

	// On a copy of data/ where each "path=text" (path under data/) replaces a file (no text: the file or folder is taken away).
	public static string RunOnData(string[] changes, Player.Options options, params string[] lines)
	{
		string temp = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"));
		try {
			Copy(Player.FindData(), temp);
			foreach (string d in changes) {
				string[] kv = d.Split('=', 2);
				string path = Path.Combine(temp, kv[0]);
				if (kv[1].Length > 0) File.WriteAllText(path, kv[1]);
				else if (Directory.Exists(path)) Directory.Delete(path, true);
				else File.Delete(path);
			}
			options.Data = temp;
			return Run(options, lines);
		}
		finally {
			Directory.Delete(temp, true);
		}
	}

	// A folder and all under it, copied.
	public static void Copy(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
		foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
	}

	// The fighters' bundles without their action data (for RunOnData): at Speed 0 the fight's wall-clock timers hardly move, so the
	// AI's blows would land by chance; blank fighters land none, and a fight runs to time.
	public static readonly string[] BlankFighters = new[] { "", "L" }.SelectMany(l => new[] { 1, 2, 3 }
		.Select(n => "cdn/Table/1/" + l + "Ch" + n + "Android.unity3d/mainAsset.json=")).ToArray();

	// What each `show` printed, in order, from its scene's name on.
	public static string[] Screens(string output) => output.Split("\nscene ").Skip(1).ToArray();

	// The screen that a `show` after these lines prints.
	public static string Shown(params string[] lines) => Screens(Run(lines.Then("show"))).Last();

	// As Run, with the stand-in server's draws at these values in [0, 1), the last one repeated: a draw of n choices takes
	// (int)(value * n), so 0 takes the first choice and a chance's success, 0.99 the last choice and its failure.
	public static string Run(double[] draws, params string[] lines)
	{
		var was = GameServer.Server.Draws;
		GameServer.Server.Draws = () => new Drawn(draws);
		try {
			return Run(lines);
		}
		finally {
			GameServer.Server.Draws = was;
		}
	}

	class Drawn : Random
	{
		readonly double[] values;
		int next;
		public Drawn(double[] values) { this.values = values; }
		protected override double Sample() => values[Math.Min(next++, values.Length - 1)];
	}

	public static string[] Then(this string[] first, params string[] more)
	{
		string[] all = new string[first.Length + more.Length];
		first.CopyTo(all, 0);
		more.CopyTo(all, first.Length);
		return all;
	}
}
