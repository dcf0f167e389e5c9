using System;
using System.IO;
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

	public static string Run(params string[] lines)
	{
		string persistent = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
		var output = new StringWriter();
		try {
			Player.Run(new Player.Options { Speed = 0, Persistent = persistent, Port = 0 }, new StringReader(string.Join("\n", lines) + "\nquit\n"), output);
		}
		finally {
			Directory.Delete(persistent, true);
		}
		return output.ToString();
	}

	public static string[] Then(this string[] first, params string[] more)
	{
		string[] all = new string[first.Length + more.Length];
		first.CopyTo(all, 0);
		more.CopyTo(all, first.Length);
		return all;
	}
}
