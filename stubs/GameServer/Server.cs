// Stand-in game server (setup, tables, accounts): the ProudNet replacement's server side with the project's own
// C2S.Stub receiving each request and S2C.Proxy sending the answers. In-memory accounts only; no game rules beyond
// keeping each account consistent with what was bought, spent, won and changed. Result code 0 = success.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nettention.Proud;
using Protocol;

namespace GameServer
{
	class Account
	{
		public long DBKey;
		public user_info Info = new user_info();
		public Dictionary<short, char_info> Chars = new Dictionary<short, char_info>();
		public Dictionary<long, item_info> Items = new Dictionary<long, item_info>();
		public Dictionary<long, memo_info> Memos = new Dictionary<long, memo_info>();
		public Dictionary<short, quest_info> Quests = new Dictionary<short, quest_info>();
		public Dictionary<int, score_info> Scores = new Dictionary<int, score_info>();
		public List<string> Neighbors = new List<string>();
		public List<int> EggRewards = new List<int>();	// rank and medal rewards (RankRewardTable IDs) whose eggs wait to be drawn
		public ladder_info Ladder = new ladder_info();
		public my_tournament_info Tour = new my_tournament_info();
		public int Hearts = Server.StartHearts, Punches = Server.StartPunches;
		public bool LadderOn = true;
		public HashSet<string> Coupons = new HashSet<string>();	// coupons used
		public Dictionary<string, DateTime> Invites = new Dictionary<string, DateTime>();	// Kakao friends invited to the game, and when
		public int InviteCount;	// invites sent (a friend invited again counts again)
		public HashSet<long> Popups = new HashSet<long>();	// the operator's popups shown
		public Dictionary<string, revenge_info> Revenge = new Dictionary<string, revenge_info>();	// who beat this player in the ladder, by ID
		public HostID Host = Server.None;
		public long Ping;	// the round trip last measured (ms)
		// current match: mode (1 AI survival, 2 time attack, 3 practice, 4 user, 5 ladder, 6 tournament), stage, char, score
		public int Mode, Stage, Score;
		public short Char, RivalChar;	// the player's and the stand-in's
		public string Rival;	// the other player's ID
		public float RivalX;	// where the stand-in's fighter stands: the player's target at its last attack
	}

	// The project's stub, each request handled under its lock: the stand-in's timed steps (Server.At), which run on another
	// thread, take it too, and so never run beside a handler.
	class Stub : C2S.Stub
	{
		public override bool ProcessReceivedMessage(Message msg, HostID remote, RmiContext rmiContext) { lock (this) return base.ProcessReceivedMessage(msg, remote, rmiContext); }
	}

	public partial class Server
	{
		public const int StartPoint = 10000, StartMedal = 50, StartBadge = 10, StartHearts = 5, StartPunches = 5, MaxHearts = 5, StartInven = 20;
		public const HostID None = (HostID)0, StandIn = (HostID)1000;	// the other player the stand-in plays in user/ladder/tournament matches

		NetServer m_Net;
		S2C.Proxy s2c = new S2C.Proxy();
		C2S.Proxy peer = new C2S.Proxy();
		C2S.Stub stub = new Stub();
		string m_IP, m_DataDir;
		int m_Port;
		long m_NextKey = 1000;
		Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
		Dictionary<HostID, Account> m_Sessions = new Dictionary<HostID, Account>();
		Dictionary<string, List<Dictionary<string, string>>> m_Tables = new Dictionary<string, List<Dictionary<string, string>>>();
		static readonly RmiContext R = RmiContext.ReliableSend;

		public Server(string dataDir)
		{
			m_DataDir = dataDir ?? ".";
			// data/cdn/Table/<ver>/TableAndroid.unity3d/Table/<Name>.txt: the newest version folder found
			string root = Path.Combine(m_DataDir, "cdn");
			string dir = Directory.Exists(root) ? Directory.GetDirectories(root, "Table", SearchOption.AllDirectories)
				.Where(d => Path.GetFileName(Path.GetDirectoryName(d)) == "TableAndroid.unity3d").OrderBy(d => d).LastOrDefault() : null;
			if (dir != null)
				foreach (string f in Directory.GetFiles(dir, "*.txt"))
				{
					string[] lines = File.ReadAllLines(f).Where(l => l.Trim().Length > 0).ToArray();
					if (lines.Length == 0) continue;
					string[] head = lines[0].Split('\t');
					m_Tables[Path.GetFileNameWithoutExtension(f)] = lines.Skip(1).Select(l => { string[] c = l.Split('\t'); var r = new Dictionary<string, string>(); for (int i = 0; i < head.Length && i < c.Length; i++) r[head[i].Trim()] = c[i].Trim(); return r; }).ToList();
				}
			SetupLogin(); SetupShop(); SetupMatch(); SetupGuild();
		}

		public int Start(string ip, int port)
		{
			m_Net = new NetServer();
			m_Net.AttachProxy(s2c);
			m_Net.AttachProxy(peer);
			m_Net.AttachStub(stub);
			m_Net.ClientLeaveHandler = h => { lock (stub) if (m_Sessions.TryGetValue(h, out Account a)) { a.Host = None; m_Sessions.Remove(h); } };
			m_IP = string.IsNullOrEmpty(ip) || ip == "0.0.0.0" ? "127.0.0.1" : ip;
			m_Port = m_Net.Start(ip, port, Vars.m_Version);
			return m_Port;
		}

		public void Stop()
		{
			if (m_Net != null) m_Net.Stop();
			m_Net = null;
		}

		// ---- tables ----
		List<Dictionary<string, string>> Table(string name) => m_Tables.TryGetValue(name, out var t) ? t : new List<Dictionary<string, string>>();
		Dictionary<string, string> Row(string table, int key, string col = null) =>
			Table(table).FirstOrDefault(r => I(r, col ?? (r.ContainsKey("Key") ? "Key" : r.ContainsKey("ID") ? "ID" : "Index")) == key);
		static int I(Dictionary<string, string> r, string col) => r != null && r.TryGetValue(col, out string v) && int.TryParse(v, out int n) ? n : 0;
		static string S(Dictionary<string, string> r, string col) => r != null && r.TryGetValue(col, out string v) ? v : string.Empty;

		// ---- accounts ----
		Account Acc(HostID h) => m_Sessions.TryGetValue(h, out Account a) ? a : null;
		Account Acc(long dbkey) => m_Accounts.Values.FirstOrDefault(a => a.DBKey == dbkey);
		Account AccByNick(string nick) => m_Accounts.Values.FirstOrDefault(a => a.Info.m_Nickname == nick);

		Account Login(HostID h, string id, string nick, string photo)
		{
			if (!m_Accounts.TryGetValue(id, out Account a)) a = NewAccount(id, nick);
			if (a.Host != None) m_Sessions.Remove(a.Host);
			a.Host = h;
			m_Sessions[h] = a;
			if (!string.IsNullOrEmpty(photo)) a.Info.m_Image_url = photo;
			return a;
		}

		Account NewAccount(string id, string nick)
		{
			var a = new Account { DBKey = ++m_NextKey };
			a.Info.m_ID = id; a.Info.m_Nickname = nick ?? string.Empty; a.Info.m_Image_url = string.Empty;
			a.Info.m_Point = StartPoint; a.Info.m_Medal = StartMedal; a.Info.m_Badge = StartBadge; a.Info.m_InvenCount = StartInven;
			a.Info.m_PlayerKey = a.DBKey.ToString();
			// the first character a new player owns: a free one from CharacterTable, else the lowest key
			var chars = Table("CharacterTable");
			var free = chars.FirstOrDefault(r => I(r, "BuyPoint") == 0 && I(r, "BuyMedal") == 0) ?? chars.OrderBy(r => I(r, "Key")).FirstOrDefault();
			AddChar(a, (short)(free != null ? I(free, "Key") : 1));
			foreach (var q in Table("QuestTable").Where(r => I(r, "BeforeQuest") == 0 && I(r, "NotIssue") == 0))
				a.Quests[(short)I(q, "Index")] = new quest_info { m_RecKey = (short)I(q, "Index"), m_iQuestCompleteType = 1 };
			for (int mode = 1; mode <= 2; mode++)
				a.Scores[mode] = NoScore(mode);
			a.Tour.m_iPunchCount = a.Punches;
			// a new account's gift box holds a welcome post with the first accessory (inventory type 1: post)
			var acc = Table("AccessaryTable").FirstOrDefault();
			if (acc != null)
			{
				item_info post = AddItem(a, (short)I(acc, "Key"), 2, 1, false);
				post.m_InvenType = 1;
				var m = new memo_info { m_MemoDBKey = ++m_NextKey, m_ID = "Welcome", m_Memo = "Welcome gift", m_MemoType = 3, m_ItemDBKey = post.m_ItemDBKey };
				a.Memos[m.m_MemoDBKey] = m;
			}
			return m_Accounts[id] = a;
		}

		char_info AddChar(Account a, short key)
		{
			var c = new char_info { m_RecKey = key, m_byUpperReinforceLv = 1, m_byLowerReinforceLv = 1 };
			a.Chars[key] = c;
			return c;
		}

		// Adds an item (consumables stack by record key); informs the client and returns it.
		item_info AddItem(Account a, short reckey, int type, int count, bool inform = true)
		{
			item_info it = type == 0 ? a.Items.Values.FirstOrDefault(x => x.m_ItemType == 0 && x.m_RecKey == reckey) : null;
			if (it != null)
			{
				it.m_iCount += count;
				if (inform) s2c.InformItemCount(a.Host, R, reckey, type, it.m_iCount);
				return it;
			}
			it = new item_info { m_ItemDBKey = ++m_NextKey, m_RecKey = reckey, m_ItemType = type, m_iCount = count, m_OptionList = new FastArray<option_info>(),
				m_byReinforceLv = (byte)(type == 3 ? 1 : 0) };	// a cubic starts at level 1
			a.Items[it.m_ItemDBKey] = it;
			if (inform) s2c.InformAddItem(a.Host, R, List(it));
			return it;
		}

		void DeleteItem(Account a, item_info it)
		{
			a.Items.Remove(it.m_ItemDBKey);
			s2c.InformDeleteItem(a.Host, R, it.m_RecKey, it.m_ItemType);
		}

		// Spends the price in the given currency ("Point", "Medal", "Badge"); false if short.
		bool Pay(Account a, string currency, int price)
		{
			if (price <= 0) return true;
			int have = currency == "Medal" ? a.Info.m_Medal : currency == "Badge" ? a.Info.m_Badge : a.Info.m_Point;
			if (have < price) return false;
			Give(a, currency, -price);
			return true;
		}

		void Give(Account a, string currency, int amount)
		{
			if (amount == 0) return;
			if (currency == "Medal") { a.Info.m_Medal += amount; s2c.InformMedal(a.Host, R, a.Info.m_Medal); }
			else if (currency == "Badge") { a.Info.m_Badge += amount; s2c.InformBadge(a.Host, R, a.Info.m_Badge); }
			else { a.Info.m_Point += amount; s2c.InformPoint(a.Host, R, a.Info.m_Point); }
		}

		// Pays a table row's price: medal when asked for (or when it is the only price), else point, else badge.
		bool PayRow(Account a, Dictionary<string, string> r, bool medal)
		{
			if (r == null) return false;
			if (medal || (I(r, "BuyPoint") == 0 && I(r, "BuyBadge") == 0 && I(r, "BuyMedal") > 0)) return Pay(a, "Medal", I(r, "BuyMedal"));
			if (I(r, "BuyPoint") > 0) return Pay(a, "Point", I(r, "BuyPoint"));
			return Pay(a, "Badge", I(r, "BuyBadge"));
		}

		void Hearts(Account a, int add)
		{
			a.Hearts = Math.Max(0, a.Hearts + add);
			s2c.InformHeartCount(a.Host, R, add < 0 ? 1 : 0, a.Hearts, a.Hearts >= MaxHearts ? 0 : 600);	// type 1: a heart was spent
		}

		static FastArray<T> List<T>(params T[] items) => Arr(items);
		static FastArray<T> Arr<T>(IEnumerable<T> items)
		{
			var l = new FastArray<T>();
			foreach (T t in items) l.Add(t);
			return l;
		}

		match_info MatchInfo(Account a, short charKey)
		{
			a.Chars.TryGetValue(charKey, out char_info c);
			c = c ?? new char_info { m_RecKey = charKey };
			var m = new match_info { m_UserID = a.Info.m_ID, m_Nickname = a.Info.m_Nickname, m_PhotoUrl = a.Info.m_Image_url, m_Image_url = a.Info.m_Image_url,
				m_CharRecKey = charKey, m_EquipItemRecKey = c.m_EquipItemRecKey, m_EquipItemRecKey2 = c.m_EquipItemRecKey2, m_CurrTime = DateTime.Now,
				m_UpperLevel = c.m_byUpperReinforceLv, m_LowerLevel = c.m_byLowerReinforceLv, m_LadderRank = a.Ladder.m_iMaxLadderRank, m_EquipList = new FastArray<item_info>() };
			foreach (var it in a.Items.Values.Where(x => (x.m_EquipRecKey == charKey || x.m_EquipRecKey == 1000) && x.m_ItemType != 0 && x.m_ItemType != 1)) m.m_EquipList.Add(it);
			return m;
		}

		// The stand-in opponent of a user/ladder/tournament match: an account-less fighter drawn from CharacterTable/DressTable.
		match_info StandInInfo(short charKey)
		{
			var dress = Table("DressTable").FirstOrDefault(r => I(r, "CharRecKey") == charKey && I(r, "DressType") == 1);
			return new match_info { m_UserID = "standin", m_Nickname = "Rival", m_CharRecKey = charKey, m_EquipItemRecKey = (short)I(dress, "Key"),
				m_UpperLevel = 1, m_LowerLevel = 1, m_AILevel = 1, m_CurrTime = DateTime.Now, m_EquipList = new FastArray<item_info>() };
		}

		short RandomChar()
		{
			var keys = Table("CharacterTable").Select(r => I(r, "Key")).ToList();
			return (short)(keys.Count > 0 ? keys[m_Rnd.Next(keys.Count)] : 1);
		}
	}
}
