using System;
using System.IO;
using Xunit;

public class StartTests
{
	// The player's start: the logo scene's TableManager loads Login, whose TitleMgr starts and shows the server that
	// config.txt points at (this machine, where the player started the game server).
	[Fact]
	public void StartLoadsLoginAndTitleReadsConfig()
	{
		string persistent = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N"));
		var output = new StringWriter();
		Player.Run(new Player.Options { Speed = 0, Persistent = persistent, Port = 0 }, new StringReader("wait 5\nshow\nquit\n"), output);

		string[] config = File.ReadAllText(Path.Combine(persistent, "config.txt")).Split(',');
		Assert.Contains("scene Login", output.ToString());
		Assert.Contains("m_VerText  UILabel.text=\"dev/ 127.0.0.1 " + config[1] + "\"", output.ToString());
		Directory.Delete(persistent, true);
	}
}
