// The start: does the Unity player's part. Builds the first scene, starts the stand-in game server on the address that
// persistent/config.txt names, runs frames at 60 per second of its clock, builds the scenes the game loads, and reads
// typed commands (standing in for the touch screen and the display) one a line:
//   send <object> <method> [argument]   wait <seconds>   show   quit
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

public static class Player
{
	public class Options
	{
		public double Speed = 1;              // clock seconds per real second; 0 = no pause (the clock moves only by `wait`)
		public string Data;                    // data folder (cdn/, Resources/, persistent/); found upward from here when not given
		public string Persistent = Path.Combine(Path.GetTempPath(), "player-persistent");
		public int Port = -1;                  // game server port; -1 = the one config.txt names, 0 = any free one
		public string UserId = "1000001", Nickname = "Player", Friends = "";
	}

	// The first scene and the scenes the game loads by name: object name and script type for each root.
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		{ "Logo", new[] { "TableManager", "Applications" } },
		{ "Login", new[] { "TitleMgr" } },
		{ "LobbyScene", new[] { "LobbyMgr" } },
		{ "Room", new[] { "RoomMgr" } },
		{ "Loading", new[] { "LoadingMgr" } },
		{ "BaseScene", new[] { "FightSceneMgr" } },
		{ "QuitScene", new[] { "QuitScene" } },
	};

	// Inspector settings of the first scene's objects.
	static readonly Dictionary<string, Dictionary<string, object>> settings = new Dictionary<string, Dictionary<string, object>> {
		{ "TableManager", new Dictionary<string, object> { { "m_IPType", "DEV" } } },
		{ "Applications", new Dictionary<string, object> {
			{ "cyronexObjectName_", "CyronexObject" }, { "serverZone_", "kr_real" }, { "gameCode_", "GAME" }, { "domain_", "" },
			{ "gameVersion_", "2014.06.24.1" }, { "store_", "google" }, { "kakao_clientId_", "" }, { "kakao_clientSecret_", "" } } },
		{ "LobbyMgr", new Dictionary<string, object> { { "m_PanelList", new GameObject[21] } } },   // the lobby scene's panels 0..20
	};

	public static int Main(string[] args)
	{
		var o = new Options();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			string v = args[i + 1];
			switch (args[i]) {
				case "--speed": o.Speed = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
				case "--data": o.Data = v; break;
				case "--persistent": o.Persistent = v; break;
				case "--port": o.Port = int.Parse(v); break;
				case "--user": o.UserId = v; break;
				case "--nickname": o.Nickname = v; break;
				case "--friends": o.Friends = v; break;
				default: Console.Error.WriteLine("options: --speed s --data dir --persistent dir --port n --user id --nickname name --friends id,id"); return 2;
			}
		}
		return Run(o, Console.In, Console.Out);
	}

	public static int Run(Options o, TextReader input, TextWriter output)
	{
		Host.Reset();
		Host.Out = output;
		Host.DataPath = o.Data ?? FindData();
		Host.PersistentDataPath = o.Persistent;
		Host.Scenes.Clear();
		Host.Scenes.AddRange(scenes.Keys);
		Host.BuildScene = Build;
		SetStatic("KakaoManager", "localUserId", o.UserId);
		SetStatic("KakaoManager", "localUserNickname", o.Nickname);
		SetStatic("KakaoManager", "localUserFriends", o.Friends);

		object server = StartServer(o);
		try {
			Application.LoadLevel("Logo");
			Loop(o, input, output);
			Host.SendToAll("OnApplicationQuit", null);
		}
		finally {
			server?.GetType().GetMethod("Stop").Invoke(server, null);
		}
		return 0;
	}

	static string FindData()
	{
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "data", "cdn"))) return Path.Combine(d.FullName, "data");
		return "data";
	}

	// Seeds the persistent folder from data/persistent (keeping what a former run wrote) and starts the game server on
	// the address config.txt names; config.txt is rewritten with the port the server got.
	static object StartServer(Options o)
	{
		Directory.CreateDirectory(o.Persistent);
		string seed = Path.Combine(Host.DataPath, "persistent");
		if (Directory.Exists(seed))
			foreach (string f in Directory.GetFiles(seed))
				if (Path.GetFileName(f) == "config.txt" || !File.Exists(Path.Combine(o.Persistent, Path.GetFileName(f))))
					File.Copy(f, Path.Combine(o.Persistent, Path.GetFileName(f)), true);
		string config = Path.Combine(o.Persistent, "config.txt");
		if (!File.Exists(config)) File.WriteAllText(config, "127.0.0.1,12400");
		string[] fields = File.ReadAllText(config).Trim().Split(',');
		int port = o.Port >= 0 ? o.Port : int.Parse(fields[1]);

		Type type = Type.GetType("GameServer.Server, GameServer");
		if (type == null) { Debug.Log("Player: no game server (GameServer.Server not found)"); return null; }
		object server = Activator.CreateInstance(type, Host.DataPath);
		fields[1] = ((int)type.GetMethod("Start").Invoke(server, new object[] { fields[0], port })).ToString();
		File.WriteAllText(config, string.Join(",", fields));
		Debug.Log("Player: game server on " + fields[0] + ":" + fields[1]);
		return server;
	}

	static void SetStatic(string typeName, string field, string value)
	{
		FieldInfo f = Type.GetType(typeName + ", Game")?.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		if (f == null) Debug.Log("Player: no " + typeName + "." + field);
		else f.SetValue(null, value);
	}

	static void Build(string scene)
	{
		string[] roots;
		if (Regex.IsMatch(scene, @"^L?Scene\d+$")) AddRoot("Background", "BackGroundColor");
		else if (scenes.TryGetValue(scene, out roots)) foreach (string r in roots) AddRoot(r, r);
		else Debug.Log("Player: no scene " + scene);
	}

	static void AddRoot(string objectName, string typeName)
	{
		Type type = Type.GetType(typeName + ", Game");
		if (type == null) { Debug.Log("Player: no type " + typeName + " in the game"); return; }
		Host.AddToScene(objectName, type, c => {
			if (!settings.TryGetValue(typeName, out var values)) return;
			foreach (var v in values) {
				FieldInfo f = type.GetField(v.Key);
				if (f == null) Debug.Log("Player: no field " + typeName + "." + v.Key);
				else f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, (string)v.Value)
					: v.Value is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length) : v.Value);
			}
		});
	}

	// Frames at 60 per clock second. With a speed, the clock follows real time; without, it moves only while a `wait` runs.
	static void Loop(Options o, TextReader input, TextWriter output)
	{
		var lines = new BlockingCollection<string>();
		var reader = new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true };
		reader.Start();
		const double step = 1.0 / 60;
		double clock = 0, waitUntil = 0;
		var real = Stopwatch.StartNew();
		while (!Host.QuitRequested) {
			if (clock >= waitUntil) {
				string line;
				bool got = o.Speed > 0 ? lines.TryTake(out line) : lines.TryTake(out line, Timeout.Infinite);
				if (got) {
					if (!Command(line.Trim(), output, ref waitUntil, clock)) break;
					continue;
				}
				if (lines.IsCompleted) break;
			}
			Host.Frame((float)step);
			clock += step;
			if (o.Speed > 0) {
				double ahead = clock / o.Speed - real.Elapsed.TotalSeconds;
				if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
			}
		}
	}

	static bool Command(string line, TextWriter output, ref double waitUntil, double clock)
	{
		string[] w = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0]) {
			case "quit": return false;
			case "wait": waitUntil = clock + double.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture); break;
			case "show": Show(output); break;
			case "send" when w.Length >= 3:
				GameObject go = GameObject.Find(w[1]);
				if (go == null) { output.WriteLine("no active object " + w[1]); break; }
				go.SendMessage(w[2], w.Length > 3 ? Argument(go, w[2], w[3]) : null);
				break;
			default: output.WriteLine("commands: send <object> <method> [argument] | wait <seconds> | show | quit"); break;
		}
		return true;
	}

	// The typed argument in the type the receiving method takes.
	static object Argument(GameObject go, string method, string text)
	{
		Type p = go.GetComponents<MonoBehaviour>().SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.Name == method && m.GetParameters().Length == 1).Select(m => m.GetParameters()[0].ParameterType).FirstOrDefault();
		if (p == null || p == typeof(string) || p == typeof(object)) return text;
		return p.IsEnum ? Enum.Parse(p, text) : Convert.ChangeType(text, p, System.Globalization.CultureInfo.InvariantCulture);
	}

	// Each active object's path, with the text and sprite name of what it shows.
	static void Show(TextWriter output)
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Host.SceneObjects) {
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			var shown = new List<string>();
			foreach (Component c in go.GetComponents<Component>())
				foreach (string member in new[] { "text", "spriteName" }) {
					object v = c.GetType().GetProperty(member)?.GetValue(c) ?? c.GetType().GetField(member)?.GetValue(c);
					if (v is string s && s != "") shown.Add(c.GetType().Name + "." + member + "=\"" + s.Replace("\n", "\\n") + "\"");
				}
			output.WriteLine(path + (shown.Count > 0 ? "  " + string.Join("  ", shown) : ""));
		}
	}
}
