// The start: does the Unity player's part. Builds the first scene, starts the stand-in game server on the address that
// persistent/config.txt names, runs frames at 60 per second of its clock, builds the scenes the game loads, and reads
// typed commands (standing in for the touch screen and the display) one a line:
//   send <object> <method> [argument]   key <KeyCode>   wait <seconds>   show   quit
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
		public string UserId = "1000001", Nickname = "Player", Friends = "", Invite = "";   // Invite: Kakao friends who don't play yet
		public bool SignedIn = true;           // the phone is already signed in to Kakao (else the title shows the login button)
	}

	// The first scene and the scenes the game loads by name: object name and script type for each root.
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		{ "Logo", new[] { "TableManager", "Applications" } },
		{ "Login", new[] { "TitleMgr" } },
		{ "LobbyScene", new[] { "LobbyMgr" } },
		{ "Room", new[] { "RoomMgr" } },
		{ "Loading", new[] { "LoadingMgr" } },
		{ "BaseScene", new[] { "MyUI=HpBarScript", "TagetUI=HpBarScript", "PadDirect=DirectButton", "FightSceneMgr" } },   // name=Type where they differ
		{ "QuitScene", new[] { "QuitScene" } },
	};

	// Inspector settings of the scenes' objects, by object name ("tag": the object's tag).
	static readonly Dictionary<string, Dictionary<string, object>> settings = new Dictionary<string, Dictionary<string, object>> {
		{ "TableManager", new Dictionary<string, object> { { "m_IPType", "DEV" } } },
		{ "Applications", new Dictionary<string, object> {
			{ "cyronexObjectName_", "CyronexObject" }, { "serverZone_", "kr_real" }, { "gameCode_", "GAME" }, { "domain_", "" },
			{ "gameVersion_", "2014.06.24.1" }, { "store_", "google" }, { "kakao_clientId_", "" }, { "kakao_clientSecret_", "" } } },
		{ "LobbyMgr", new Dictionary<string, object> { { "m_PanelList", new GameObject[21] }, { "m_HeartList", new GameObject[7] } } },   // the lobby scene's panels 0..20, 7 heart icons
		{ "FightSceneMgr", new Dictionary<string, object> { { "m_TimeImage", new UISprite[3] } /* the timer's digits, a third one the code removes */,
			{ "Prefab_ReadyEffect", "BaseScene/Prefab_ReadyEffect" } } },   // a prefab the scene links: its Resources stand-in
		{ "MyUI", new Dictionary<string, object> { { "m_bPlayer", true } } },   // the fight's gauge bars: the player's, then the opponent's (TagetUI)
		{ "PadDirect", new Dictionary<string, object> { { "tag", "PadDirect" } } },   // the fight's joystick
	};

	// Links that the code sets at run time (Type.field): the scenes and prefabs leave them empty.
	static readonly string[] runtimeFields = { "FightSceneMgr.ObjPlayer", "FightSceneMgr.ObjEnemy", "FightSceneMgr.ScrPlayer", "FightSceneMgr.ScrEnemy",
		"PlayerScript.targetobject", "PlayerScript.targetscript", "PlayerScript.AIScript", "PlayerScript.ScrGaugeBar",
		"RoomMgr.m_DressObj", "RoomMgr.m_ChrSelectBtn", "RoomMgr.m_MyCharObj", "RoomMgr.m_MyAccObj", "RoomMgr.m_MyChSubDress", "RoomMgr.m_EnemyCharObj", "RoomMgr.m_EnemyAccObj", "RoomMgr.m_EnemyChSubDress",
		"TableManager.m_webViewObject", "LobbyMgr.m_TournamentWinNotice", "GuildMainPanel.m_ObjSelect", "GuildPopupDataPanel.m_ObjSelect", "GuildPopupDataPanel.m_ObjEditPopup", "GuildPopupRewardPanel.m_ObjSelect" };

	// Scripts that the scene holds on a root's array slots (root.field: the script on each slot, as the code indexes them).
	static readonly Dictionary<string, string[]> slotScripts = new Dictionary<string, string[]> {
		{ "LobbyMgr.m_PanelList", new[] { "SetOptionPanel", null, "RankingPanel", null, "BastScorePanel", "SetCoinShop", null, "SetShop", "GameMode", null, "ItmeUpGradePanel",
			"RandomBoxPanel", null, "ItemShopPanel", "ChInvenInfo", null, "AreaPanel", "PostItemPopUp", "QuestPanel", "GuildMainPanel", "TournamentPanel" } },
		{ "LobbyMgr.m_Tutorial", new[] { "Tutorial" } }, { "LobbyMgr.m_EventNotice", new[] { "EventNotice" } }, { "LobbyMgr.m_UserInfoPanel", new[] { "UserInfoPanel" } },
	};

	// Slots that the scene keeps hidden until the code opens them.
	static readonly Dictionary<string, int[]> hiddenSlots = new Dictionary<string, int[]> {
		{ "LobbyMgr.m_PanelList", new[] { 0, 1, 2, 3, 4, 8, 10, 11, 14, 16, 17, 19, 20 } },
		{ "LobbyMgr.m_Tutorial", new[] { 0 } }, { "LobbyMgr.m_EventNotice", new[] { 0 } }, { "LobbyMgr.m_UserInfoPanel", new[] { 0 } }, { "LobbyMgr.m_EventBox", new[] { 0 } },
		{ "TitleMgr.m_TermsPanel", new[] { 0 } }, { "TitleMgr.m_LoginBtn", new[] { 0 } }, { "TitleMgr.m_StartBtn", new[] { 0 } }, { "TitleMgr.m_Loading", new[] { 0 } },
		{ "TableManager.m_Panel", new[] { 0 } },
		{ "FightSceneMgr.m_Tutorial", new[] { 0 } }, { "FightSceneMgr.m_AiRoundScore", new[] { 0 } }, { "FightSceneMgr.m_Reward", new[] { 0 } },
		{ "FightSceneMgr.m_WorldReward", new[] { 0 } }, { "FightSceneMgr.m_TournamentReward", new[] { 0 } }, { "FightSceneMgr.m_GameOver", new[] { 0 } },
		{ "FightSceneMgr.m_CommandPanel", new[] { 0 } }, { "FightSceneMgr.m_MenuPanel", new[] { 0 } }, { "FightSceneMgr.m_BuffObj", new[] { 0 } },
		{ "FightSceneMgr.Prefab_BuffEffect", new[] { 0 } },
		{ "RoomMgr.m_CoinShop", new[] { 0 } }, { "RoomMgr.m_OptionRoulette", new[] { 0 } },
	};

	// Scripts that the scene's and prefabs' objects hold beside a script (script -> its companions).
	static readonly Dictionary<string, string[]> companions = new Dictionary<string, string[]> {
		{ "SetItemIcon", new[] { "UICheckbox" } },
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
				case "--invite": o.Invite = v; break;
				case "--signed-in": o.SignedIn = bool.Parse(v); break;
				default: Console.Error.WriteLine("options: --speed s --data dir --persistent dir --port n --user id --nickname name --friends id,id --invite id,id --signed-in true|false"); return 2;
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
		Host.RuntimeFields.UnionWith(runtimeFields);
		foreach (var c in companions) Host.Companions[Type.GetType(c.Key + ", Game")] = c.Value.Select(n => Type.GetType(n + ", Game")).ToArray();
		Host.Placed = Placed;
		SetStatic("KakaoManager", "localUserId", o.UserId);
		SetStatic("KakaoManager", "localUserNickname", o.Nickname);
		SetStatic("KakaoManager", "localUserFriends", o.Friends);
		SetStatic("KakaoManager", "localUserInvitable", o.Invite);
		SetStatic("KakaoManager", "authorized_", o.SignedIn);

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

	// Upward from here, from the program, then from this source file (a build whose output lies outside the tree).
	public static string FindData([System.Runtime.CompilerServices.CallerFilePath] string source = "")
	{
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, Path.GetDirectoryName(source) })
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

	static void SetStatic(string typeName, string field, object value)
	{
		FieldInfo f = Type.GetType(typeName + ", Game")?.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		if (f == null) Debug.Log("Player: no " + typeName + "." + field);
		else f.SetValue(null, value);
	}

	static void Build(string scene)
	{
		string[] roots;
		if (Regex.IsMatch(scene, @"^L?Scene\d+$")) {
			AddRoot("Background", "BackGroundColor");
			new GameObject("SpawnPositionMy").transform.position = new Vector3(-1.5f, 0f, 0f);   // where the fighters start
			new GameObject("SpawnPositionTarget").transform.position = new Vector3(1.5f, 0f, 0f);
		}
		else if (scenes.TryGetValue(scene, out roots)) foreach (string r in roots) AddRoot(r.Split('=')[0], r.Split('=').Last());
		else Debug.Log("Player: no scene " + scene);
	}

	static void AddRoot(string objectName, string typeName)
	{
		Type type = Type.GetType(typeName + ", Game");
		if (type == null) { Debug.Log("Player: no type " + typeName + " in the game"); return; }
		Component root = Host.AddToScene(objectName, type, c => {
			if (!settings.TryGetValue(objectName, out var values)) return;
			foreach (var v in values) {
				FieldInfo f = type.GetField(v.Key);
				if (v.Key == "tag") c.gameObject.tag = (string)v.Value;
				else if (f == null) Debug.Log("Player: no field " + typeName + "." + v.Key);
				else f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, (string)v.Value)
					: v.Value is Array a ? Array.CreateInstance(a.GetType().GetElementType(), a.Length)
					: f.FieldType == typeof(GameObject) ? Resources.Load((string)v.Value) : v.Value);
			}
		});
		// slot i of an array field; a single object field is its own slot 0
		GameObject Slot(string key, int i) { object v = type.GetField(key.Substring(typeName.Length + 1)).GetValue(root); object o = v is Array a ? a.GetValue(i) : v; return o as GameObject ?? ((Component)o).gameObject; }
		foreach (var s in hiddenSlots.Where(s => s.Key.StartsWith(typeName + ".")))
			foreach (int i in s.Value) Slot(s.Key, i).SetActive(false);
		foreach (var s in slotScripts.Where(s => s.Key.StartsWith(typeName + ".")))
			for (int i = 0; i < s.Value.Length; i++)
				if (s.Value[i] != null) Slot(s.Key, i).AddComponent(Type.GetType(s.Value[i] + ", Game"));
		Wire(root);
	}

	// Inspector wiring inside the scenes' objects that the code relies on: names, checkbox events, indices.
	static void Wire(Component root)
	{
		if (root is LobbyMgr lobby) {
			// the weekly ranking tab opens its list; the quest panel's popup box starts hidden
			Tab(lobby.m_WeekCheckBtn, lobby.gameObject, "WeekTab");
			Tab(lobby.m_UserInfoPanel.GetComponent<UserInfoPanel>().m_TabBtn1, lobby.m_UserInfoPanel, "TabBtn1");
			// the option panel holds 9 labels and 5 toggles: music, sound, VS block, heart block, graphics quality
			SetOptionPanel opt = lobby.m_PanelList[0].GetComponent<SetOptionPanel>();
			opt.m_Text = opt.m_Text.Append(Copy(opt.m_Text[0], "m_Text8")).ToArray();
			opt.m_CheckBtn = opt.m_CheckBtn.Append(Copy(opt.m_CheckBtn[0], "m_CheckBtn4")).ToArray();
			// the quality toggle starts as the gate in SetOptionPanel.LowType expects: opposite to the kept quality, so that InitOption's first
			// setting is the one change it swallows (NGUI's Start sends it)
			opt.m_CheckBtn[4].isChecked = PlayerPrefs.GetInt("LowType") == 1;
			string[] toggles = { "SetBgm", "SetSound", "SetVs", "SetHeart", "LowType" };
			for (int i = 0; i < toggles.Length; i++) {
				opt.m_CheckBtn[i].radioButtonRoot = null;
				Tab(opt.m_CheckBtn[i], opt.gameObject, toggles[i]);
			}
			lobby.m_PanelList[18].GetComponent<QuestPanel>().m_QuestBox.AddComponent<QuestBox>().gameObject.SetActive(false);
			// one shop panel with gold and medal tabs is both the coin shop (6) and the cash shop (7); panel 5 is the badge shop
			lobby.m_PanelList[6].SetActive(false);
			lobby.m_PanelList[6] = lobby.m_PanelList[7];
			SetShop shop = lobby.m_PanelList[7].GetComponent<SetShop>();
			Tab(shop.m_TabBtn[0], shop.gameObject, "ShowGold");
			Tab(shop.m_TabBtn[1], shop.gameObject, "ShowCash");
			lobby.m_PanelList[5].GetComponent<SetCoinShop>().m_bBadge = true;
			// the random box's ten cells know their place
			RandomBoxItemUI[] cells = lobby.m_PanelList[11].GetComponent<RandomBoxPanel>().m_ItemList;
			for (int i = 0; i < cells.Length; i++) cells[i].m_iIndex = i;
			// the inventory tab opens the inventory; the inventory's character tabs are named by character and select it
			Tab(lobby.m_InvenCheckBtn, lobby.m_PanelList[13], "InvenOpen");
			UICheckbox[] chars = lobby.m_PanelList[14].GetComponent<ChInvenInfo>().m_ChList;
			for (int i = 0; i < chars.Length; i++) {
				chars[i].name = (i + 1).ToString();
				chars[i].gameObject.AddComponent<ChInvenInfoItemUI>().m_iIndex = i + 1;
				chars[i].radioButtonRoot = chars[i].transform.parent;
				Tab(chars[i], chars[i].gameObject, "ChSelect");
			}
			// the region picker's two lists sit in its two drop-down panels
			AreaPanel area = lobby.m_PanelList[16].GetComponent<AreaPanel>();
			for (int i = 0; i < 2; i++) area.m_AreaList[i].transform.parent = area.m_AreaPanel[i].transform;
			// the game mode panel's ladder on/off switch and its world ranking's normal/guild sub-tabs
			GameMode mode = lobby.m_PanelList[8].GetComponent<GameMode>();
			Tab(mode.m_LadderStateBtn, mode.gameObject, "LadderStateChange");
			mode.m_LadderStateBtn.radioButtonRoot = null;   // a switch, not one of a radio group
			mode.m_MedalInfoPanel.SetActive(false);   // the medal popup shows when a medal waits
			Tab(mode.m_BtnNormal, mode.gameObject, "BtnNormal");
			Tab(mode.m_BtnGuild, mode.gameObject, "BtnGuild");
		}
		else if (root is RoomMgr room) {
			// the dress room's costume tabs under the dress panel: 1 outfits (the one the room checks), 2 sub-dresses
			room.m_DressCheckBox.GetComponent<DressTypeUI>();
			UICheckbox[] tabs = { room.m_DressCheckBox, ((GameObject)UnityEngine.Object.Instantiate(room.m_DressCheckBox.gameObject)).GetComponent<UICheckbox>() };
			for (int i = 0; i < 2; i++) {
				tabs[i].name = "DressTab" + (i + 1);
				tabs[i].GetComponent<DressTypeUI>().m_iIndex = i + 1;
				tabs[i].transform.parent = tabs[i].radioButtonRoot = room.m_DressPanel.transform;
				Tab(tabs[i], tabs[i].gameObject, "TypeSelect");
			}
			// the option roulette's six labels stand 50 apart in a panel that shows about five; one leaving over the top goes below the one before it
			Roulette wheel = room.m_OptionRoulette.GetComponent<Roulette>();
			for (int i = 0; i < wheel.ListItem.Length; i++) {
				wheel.ListItem[i].transform.localPosition = Vector3.down * 50f * (i - 2);
				wheel.ListItem[i].GetComponent<RouletteLabel>().m_iPos = (i + wheel.ListItem.Length - 1) % wheel.ListItem.Length;
			}
			wheel.m_Panel.clipSize = new Vector2(300f, 250f);
			// the pick panel's character buttons, one per character, and the stage list's 15 stage rows (a radio group)
			foreach (int key in TableManager.instance.m_CharacterTable.m_CharacterTable.Keys.ToList())
				Host.AddToScene("ChSelect" + key, typeof(ChSelectUI), c => ((ChSelectUI)c).m_ChIndex = key).transform.parent = room.m_SelectPanel[0].transform;
			for (int i = 0; i < 15; i++) {
				UICheckbox stage = Host.AddToScene("Stage" + i, typeof(StageListUI), c => ((StageListUI)c).m_iStageIndex = i).GetComponent<UICheckbox>();
				stage.transform.parent = stage.radioButtonRoot = room.m_StageList.transform;
				Tab(stage, stage.gameObject, "OnBtn");
			}
		}
	}

	// Inspector wiring on scripts of prefab objects the code makes: an inventory slot's checkbox selects its item.
	static void Placed(Component c)
	{
		if (c is InvenItemUI slot) Tab(slot.GetComponent<UICheckbox>(), slot.gameObject, "SelectItem");
	}

	// one more of a scene object beside it
	static T Copy<T>(T c, string name) where T : Component
	{
		var go = (GameObject)UnityEngine.Object.Instantiate(c.gameObject);
		go.name = name;
		go.transform.parent = c.transform.parent;
		return go.GetComponent<T>();
	}

	static void Tab(UICheckbox box, GameObject receiver, string function)
	{
		box.eventReceiver = receiver;
		box.functionName = function;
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
			Input.KeyUp = KeyCode.None;
			clock += step;
			if (o.Speed > 0) {
				double ahead = clock / o.Speed - real.Elapsed.TotalSeconds;
				if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
			}
			else Nettention.Proud.NetClient.WaitQuiet(1000);	// the clock waits for the network: answers come on the next frame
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
			case "key": Input.KeyUp = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]); break;   // a device key (Escape: back), released on the next frame
			case "send" when w.Length >= 3:
				// <object>#n: the n-th active object of that name (rows of a list share one name)
				string[] at = w[1].Split('#');
				GameObject go = at.Length > 1 ? Host.SceneObjects.Where(g => g.name == at[0]).ElementAtOrDefault(int.Parse(at[1]) - 1) : GameObject.Find(w[1]);
				if (go == null) { output.WriteLine("no active object " + w[1]); break; }
				go.SendMessage(w[2], w.Length > 3 ? Argument(go, w[2], w[3]) : null);
				break;
			default: output.WriteLine("commands: send <object> <method> [argument] | key <KeyCode> | wait <seconds> | show | quit"); break;
		}
		return true;
	}

	// The typed argument in the type the receiving method takes.
	static object Argument(GameObject go, string method, string text)
	{
		Type p = go.GetComponents<MonoBehaviour>().SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.Name == method && m.GetParameters().Length == 1).Select(m => m.GetParameters()[0].ParameterType).FirstOrDefault();
		if (p == null || p == typeof(string) || p == typeof(object)) return text;
		float[] xyz = p == typeof(Vector3) ? text.Split(',').Select(n => float.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray() : null;
		if (xyz != null) return new Vector3(xyz[0], xyz[1], xyz[2]);   // a screen point typed as x,y,z
		return p.IsEnum ? Enum.Parse(p, text) : Convert.ChangeType(text, p, System.Globalization.CultureInfo.InvariantCulture);
	}

	// Each active object's path, with the text and sprite name of what it shows, and how full a bar is.
	static void Show(TextWriter output)
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Host.SceneObjects) {
			string path = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			var shown = new List<string>();
			foreach (Component c in go.GetComponents<Component>())
				foreach (string member in new[] { "text", "spriteName", "isChecked", "fillAmount" }) {
					object v = c.GetType().GetProperty(member)?.GetValue(c) ?? c.GetType().GetField(member)?.GetValue(c);
					if (v is string s && s != "") shown.Add(c.GetType().Name + "." + member + "=\"" + s.Replace("\n", "\\n") + "\"");
					if (v is true) shown.Add(c.GetType().Name + "." + member);
					if (v is float f && f < 1f) shown.Add(c.GetType().Name + "." + member + "=" + f.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));   // a bar not full
				}
			output.WriteLine(path + (shown.Count > 0 ? "  " + string.Join("  ", shown) : ""));
		}
	}
}
