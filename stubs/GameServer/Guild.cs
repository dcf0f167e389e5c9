// Stand-in game server: guilds and spirits (eggs, egg rewards). Member ranks: 1 master, 2 sub-master, 3 member,
// 4 waiting to join, 0 no guild.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using Protocol;

namespace GameServer
{
	class Guild
	{
		public guild_info Info = new guild_info();
		public List<Account> Members = new List<Account>(), Waiting = new List<Account>();
		public Dictionary<Account, int[]> Points = new Dictionary<Account, int[]>();	// a member's season and total contribution
	}

	public partial class Server
	{
		Dictionary<long, Guild> m_Guilds = new Dictionary<long, Guild>();
		// what waits for a player's next login: an invitation (guild name, master key) and a guild season reward (RankRewardTable ID)
		Dictionary<Account, Tuple<string, long>> m_Invites = new Dictionary<Account, Tuple<string, long>>();
		Dictionary<Account, int> m_RankRewards = new Dictionary<Account, int>();

		// Other players and guilds held here, so lists have more than one entry (sign in as one with --user <nickname in lower case>).
		void SeedGuilds()
		{
			Guild tigers = SeedGuild("Tigers", 1, 2, 2500, 900, true, "Train at nine.", "Strong fighters wanted.", "Tora", "Kenji", "Mina");
			SeedGuild("Falcons", 2, 2, 1200, 600, true, "Fly high.", "Join the Falcons.", "Hawk", "Lena");
			SeedGuild("Wolves", 3, 1, 300, 200, false, "Closed for now.", "Not recruiting.", "Grey");
			foreach (string nick in new[] { "Nova", "Pico" }) Join(tigers, SeedAccount(nick), 4);
			m_Invites[SeedAccount("Rookie")] = Tuple.Create(tigers.Info.m_strGuildName, tigers.Info.m_GuildMasterDBkey);
			SeedAccount("Zed");
			m_RankRewards[AccByNick("Mina")] = 1;
		}

		Account SeedAccount(string nick)
		{
			var a = NewAccount(nick.ToLower(), nick);
			a.Ladder.m_iMaxLadderRank = (int)(a.DBKey % 7) + 1; a.Ladder.m_iRegion = 101;
			return a;
		}

		// The first nickname is the master; members' contribution falls in list order.
		Guild SeedGuild(string name, int rank, int level, int levelPoint, int rankPoint, bool open, string notice, string ad, params string[] members)
		{
			var g = new Guild();
			g.Info = new guild_info { m_GuildDBKey = ++m_NextKey, m_strGuildName = name, m_eGuildRank = rank, m_iGuildLevel = level, m_iGuildLevelPoint = levelPoint,
				m_iGuildRankPoint = rankPoint, m_bGuildJoinOnOff = open, m_strGuildNotice = notice, m_strGuildAD = ad };
			m_Guilds[g.Info.m_GuildDBKey] = g;
			for (int i = 0; i < members.Length; i++)
			{
				Account a = SeedAccount(members[i]);
				if (i == 0) { g.Info.m_GuildMasterDBkey = a.DBKey; g.Info.m_strGuildMasterNick = a.Info.m_Nickname; }
				Join(g, a, i == 0 ? 1 : 3);
				g.Points[a] = new[] { 100 - i * 30, 900 - i * 200 };
			}
			return g;
		}

		// At login: the guild the player belongs to (with what the lobby's guild line shows), an invitation and a season reward that waited.
		void GuildLogin(Account a)
		{
			Guild g = GuildOf(a);
			if (g != null) { s2c.ResultUserGuildInfo(a.Host, R, a.Info.m_GuildDBKey, a.Info.m_GuildName, a.Info.m_GuildMemberRank); s2c.ResultUserGuildLobbyInfo(a.Host, R, g.Info.m_iGuildLevel, g.Info.m_eGuildRank, g.Waiting.Count, g.Info.m_strGuildNotice); }
			if (m_Invites.TryGetValue(a, out var inv)) { m_Invites.Remove(a); s2c.ResultInviteGuildToUser(a.Host, R, inv.Item1, inv.Item2); }
			if (m_RankRewards.TryGetValue(a, out int reward)) { m_RankRewards.Remove(a); a.EggRewards.Add(reward); s2c.InformRankReward(a.Host, R, reward); }
		}

		Guild GuildOf(Account a) => a != null && a.Info.m_GuildDBKey != 0 && m_Guilds.TryGetValue(a.Info.m_GuildDBKey, out Guild g) ? g : null;

		void SetupGuild()
		{
			SeedGuilds();
			stub.RequestCreateGuild = (h, c, name) =>
			{
				Account a = Acc(h);
				if (a == null || GuildOf(a) != null || string.IsNullOrEmpty(name) || m_Guilds.Values.Any(x => x.Info.m_strGuildName == name)) return s2c.ResultCreateGuild(h, R, 1);
				if (!Pay(a, "Point", I(Row("StringTable", 1042, "Index"), "Text"))) return s2c.ResultCreateGuild(h, R, 2);	// the price that string 1042 shows
				var g = new Guild();
				g.Info = new guild_info { m_GuildDBKey = ++m_NextKey, m_strGuildName = name, m_GuildMasterDBkey = a.DBKey, m_strGuildMasterNick = a.Info.m_Nickname, m_iGuildLevel = 1, m_bGuildJoinOnOff = true };
				m_Guilds[g.Info.m_GuildDBKey] = g;
				Join(g, a, 1);
				return s2c.ResultCreateGuild(h, R, 0);
			};
			stub.RequestDeleteGuild = (h, c) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				if (g == null || a.Info.m_GuildMemberRank != 1) return s2c.ResultDeleteGuild(h, R, 1);
				foreach (var m in g.Members.Concat(g.Waiting).ToList()) Leave(g, m);
				m_Guilds.Remove(g.Info.m_GuildDBKey);
				return s2c.ResultDeleteGuild(h, R, 0);
			};
			stub.RequestJoinGuild = (h, c, key) =>
			{
				Account a = Acc(h);
				if (a == null || GuildOf(a) != null || !m_Guilds.TryGetValue(key, out Guild g) || !g.Info.m_bGuildJoinOnOff) return s2c.ResultJoinGuild(h, R, 1, string.Empty);
				Join(g, a, 4);
				return s2c.ResultJoinGuild(h, R, 0, g.Info.m_strGuildName);
			};
			stub.RequestJoinGuildCancle = (h, c) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				if (g == null || a.Info.m_GuildMemberRank != 4) return s2c.ResultJoinGuildCancle(h, R, 1, string.Empty);
				Leave(g, a);
				return s2c.ResultJoinGuildCancle(h, R, 0, g.Info.m_strGuildName);
			};
			stub.RequestJoinGuildAccept = (h, c, userkey) =>
			{
				Guild g = GuildOf(Acc(h));
				Account u = g?.Waiting.FirstOrDefault(x => x.DBKey == userkey);
				if (u == null) return s2c.ResultJoinGuildAccept(h, R, 1, string.Empty, new guild_member_info());
				Join(g, u, 3);
				if (u.Host != None) s2c.ResultJoinGuildAcceptToUser(u.Host, R, 0, g.Info.m_strGuildName);
				s2c.ResultMyGuildInfo(h, R, 0, g.Info);
				return s2c.ResultJoinGuildAccept(h, R, 0, u.Info.m_Nickname, Member(g, u));
			};
			stub.RequestJoinGuildCancleToMaster = (h, c, userkey) =>
			{
				Guild g = GuildOf(Acc(h));
				Account u = g?.Waiting.FirstOrDefault(x => x.DBKey == userkey);
				if (u == null) return s2c.ResultJoinGuildCancleToMaster(h, R, 1, string.Empty);
				Leave(g, u);
				if (u.Host != None) s2c.ResultJoinGuildCancleToUser(u.Host, R, 0, g.Info.m_strGuildName);
				return s2c.ResultJoinGuildCancleToMaster(h, R, 0, u.Info.m_Nickname);
			};
			stub.RequestLeaveGuild = (h, c) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				if (g == null || a.Info.m_GuildMemberRank == 1) return s2c.ResultLeaveGuild(h, R, 1, string.Empty);
				Leave(g, a);
				return s2c.ResultLeaveGuild(h, R, 0, g.Info.m_strGuildName);
			};
			stub.RequestLeaveGuildToMaster = (h, c, userkey) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				Account u = g?.Members.FirstOrDefault(x => x.DBKey == userkey && x.Info.m_GuildMemberRank != 1);
				if (u == null || a.Info.m_GuildMemberRank > 2) return s2c.ResultLeaveGuildToMaster(h, R, 1, string.Empty);
				Leave(g, u);
				if (u.Host != None) s2c.ResultLeaveGuildToUser(u.Host, R, 0, g.Info.m_strGuildName);
				s2c.ResultMyGuildInfo(h, R, 0, g.Info);
				return s2c.ResultLeaveGuildToMaster(h, R, 0, u.Info.m_Nickname);
			};
			stub.RequestOpenGuildUI = (h, c) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				// the guild's data first: the client opens the panel on ResultOpenGuildUI and draws what it holds
				if (g != null)
				{
					GuildData(h, g);
					s2c.ResultUserGuildLobbyInfo(h, R, g.Info.m_iGuildLevel, g.Info.m_eGuildRank, g.Waiting.Count, g.Info.m_strGuildNotice);
				}
				return s2c.ResultOpenGuildUI(h, R, 0);
			};
			stub.RequestMyGuildUI = (h, c) =>
			{
				Guild g = GuildOf(Acc(h));
				return g == null ? s2c.ResultMyGuildInfo(h, R, 1, new guild_info()) : GuildData(h, g);
			};
			stub.RequestOpenGuildListUI = (h, c, page) =>
			{
				var all = m_Guilds.Values.OrderByDescending(g => g.Info.m_iGuildRankPoint).ToList();
				int max = Math.Max(1, (all.Count + 9) / 10), p = Math.Min(Math.Max(page, 1), max);
				s2c.ResultGuildList(h, R, 0, Arr(all.Skip((p - 1) * 10).Take(10).Select((g, i) => new guild_list_info { m_iNumber = (p - 1) * 10 + i + 1,
					m_GuildDBKey = g.Info.m_GuildDBKey, m_strGuildName = g.Info.m_strGuildName, m_strMasterNickName = g.Info.m_strGuildMasterNick, m_eGuildRank = g.Info.m_eGuildRank, m_iGuildPoint = g.Info.m_iGuildRankPoint })), max);
				return s2c.ResultOpenGuildListUI(h, R, 0);
			};
			stub.RequestOpenGuildWaitUser = (h, c) =>
			{
				Guild g = GuildOf(Acc(h));
				return s2c.ResultOpenGuildWaitUser(h, R, g != null ? 0 : 1, g != null ? Arr(g.Waiting.Select(m => Member(g, m))) : new FastArray<guild_member_info>());
			};
			stub.RequestSearchGuildInfo = (h, c, name, key) =>
			{
				Guild g = m_Guilds.Values.FirstOrDefault(x => x.Info.m_GuildDBKey == key || (!string.IsNullOrEmpty(name) && x.Info.m_strGuildName == name));
				return s2c.ResultGuildInfo(h, R, g != null ? 0 : 1, g != null ? g.Info : new guild_info());
			};
			stub.RequestChangeGuildNotice = (h, c, text, notice) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				if (g == null || a.Info.m_GuildMemberRank > 2) return s2c.ResultChangeGuildNotice(h, R, 1, text, notice);
				if (notice) g.Info.m_strGuildNotice = text; else g.Info.m_strGuildAD = text;
				return s2c.ResultChangeGuildNotice(h, R, 0, text, notice);
			};
			stub.RequestChangeGuildMemberRank = (h, c, userkey, rank) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				Account u = g?.Members.FirstOrDefault(x => x.DBKey == userkey);
				if (u == null || u == a || a.Info.m_GuildMemberRank != 1 || rank < 1 || rank > 3) return s2c.ResultChangeGuildMemberRank(h, R, 1, string.Empty, rank);
				u.Info.m_GuildMemberRank = rank;
				if (rank == 1) { a.Info.m_GuildMemberRank = 3; g.Info.m_GuildMasterDBkey = u.DBKey; g.Info.m_strGuildMasterNick = u.Info.m_Nickname; s2c.ResultChangeGuildMemberRank(h, R, 0, a.Info.m_Nickname, 3); }
				return s2c.ResultChangeGuildMemberRank(h, R, 0, u.Info.m_Nickname, rank);
			};
			stub.RequestInviteGuild = (h, c, nick) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				Account u = AccByNick(nick);
				if (g == null || u == null || GuildOf(u) != null) return s2c.ResultInviteGuild(h, R, 1, nick);
				if (u.Host != None) s2c.ResultInviteGuildToUser(u.Host, R, g.Info.m_strGuildName, a.DBKey);
				else m_Invites[u] = Tuple.Create(g.Info.m_strGuildName, a.DBKey);
				return s2c.ResultInviteGuild(h, R, 0, nick);
			};
			stub.RequestInviteGuildConfirm = (h, c, name, confirm, masterkey) =>
			{
				Account a = Acc(h);
				Guild g = m_Guilds.Values.FirstOrDefault(x => x.Info.m_strGuildName == name);
				bool ok = confirm && a != null && g != null && GuildOf(a) == null;
				if (ok) Join(g, a, 3);
				Account m = Acc(masterkey);
				if (m != null && m.Host != None) s2c.ResultInviteGuildConfirmToMaster(m.Host, R, ok ? 0 : 1, a?.Info.m_Nickname ?? string.Empty);
				return s2c.ResultInviteGuildConfirm(h, R, ok ? 0 : 1, name);
			};
			stub.RequestJoinGuildOnOff = (h, c, state) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				if (g == null || a.Info.m_GuildMemberRank != 1) return s2c.ResultJoinGuildOnOff(h, R, 1, state);
				g.Info.m_bGuildJoinOnOff = state;
				return s2c.ResultJoinGuildOnOff(h, R, 0, state);
			};

			// spirits: an egg item hatches by its EggTable row (the item's ID): a rate drawn by the row's chances (A to D, of the rates
			// SpiritTable holds), then one spirit of that rate
			stub.RequestSpiritOpen = (h, c, eggkey) =>
			{
				Account a = Acc(h);
				item_info egg = a?.Items.Values.FirstOrDefault(x => x.m_RecKey == eggkey && x.m_iCount > 0 && x.m_ItemType != 5);
				var e = egg != null ? Table("EggTable").FirstOrDefault(r => S(r, "ID") == S(ItemRow(egg), "ID")) : null;
				var kinds = new[] { "A", "B", "C", "D" }.Where(k => I(e, k + "RateChance") > 0 && Table("SpiritTable").Any(r => I(r, "Rate") == I(e, k + "SpiritRate"))).ToList();
				if (kinds.Count == 0) return s2c.ResultSpiritOpen(h, R, 1, 0, false);
				int roll = m_Rnd.Next(kinds.Sum(k => I(e, k + "RateChance")));
				int rate = I(e, kinds.First(k => (roll -= I(e, k + "RateChance")) < 0) + "SpiritRate");
				var spirits = Table("SpiritTable").Where(r => I(r, "Rate") == rate).ToList();
				if (--egg.m_iCount <= 0) DeleteItem(a, egg); else s2c.InformItemCount(h, R, egg.m_RecKey, egg.m_ItemType, egg.m_iCount);
				item_info sp = AddItem(a, (short)I(spirits[m_Rnd.Next(spirits.Count)], "Key"), 5, 1);
				return s2c.ResultSpiritOpen(h, R, 0, sp.m_RecKey, true);
			};
			// a player whose last week's ladder earned medals not yet claimed: region gold, world bronze (--user ace)
			var ace = SeedAccount("Ace").Ladder;
			ace.m_iRegion = 101; ace.m_iRegionRanking = 1; ace.m_iAddRegionGoldMedal = 1; ace.m_iAddWorldBronzeMedal = 1;
			// a medal or rank reward is drawn once: the eggs of a reward that doesn't wait are refused
			stub.RequestSpiritMedalGacha = (h, c, key) => { Account a = Acc(h); bool ok = a != null && a.EggRewards.Remove(key); return s2c.ResultSpiritMedalGacha(h, R, ok ? 0 : 1, ok ? GiveEgg(a, key) : new FastArray<string>()); };
			stub.RequestSpiritRankGacha = (h, c) => { Account a = Acc(h); int key = a?.EggRewards.FirstOrDefault() ?? 0; bool ok = a != null && a.EggRewards.Remove(key); return s2c.ResultSpiritRankGacha(h, R, ok ? 0 : 1, ok ? GiveEgg(a, key) : new FastArray<string>()); };
			stub.RequestTournamentSeasonReward = (h, c) => { Account a = Acc(h); bool ok = a != null && a.EggRewards.Remove(SeasonReward); return s2c.ResultTournamentSeasonReward(h, R, ok ? 0 : 1, ok ? GiveEgg(a, SeasonReward) : new FastArray<string>()); };
		}

		// The eggs of a RankRewardTable reward: its Number of eggs, each drawn by the row's chances (one of the first
		// EggTable egg without a row), given as the consumable of the egg's ID.
		FastArray<string> GiveEgg(Account a, int key)
		{
			var r = Row("RankRewardTable", key);
			var kinds = new[] { "Gold", "Silver", "Bronze", "Nomal" }.Where(k => I(r, k + "RateChance") > 0).ToList();
			var eggs = new FastArray<string>();
			for (int n = 0; n < Math.Max(1, I(r, "Number")); n++)
			{
				int roll = m_Rnd.Next(Math.Max(1, kinds.Sum(k => I(r, k + "RateChance")))), i = 0;
				while (i < kinds.Count - 1 && (roll -= I(r, kinds[i] + "RateChance")) >= 0) i++;
				string id = S(kinds.Count > 0 ? Row("EggTable", I(r, kinds[i] + "EggID")) : Table("EggTable").FirstOrDefault(), "ID");
				if (a != null && id.Length > 0) { Reward(a, id, 1); eggs.Add(id); }
			}
			return eggs;
		}

		void Join(Guild g, Account a, int rank)
		{
			g.Waiting.Remove(a);
			if (rank == 4) g.Waiting.Add(a); else if (!g.Members.Contains(a)) g.Members.Add(a);
			a.Info.m_GuildDBKey = g.Info.m_GuildDBKey; a.Info.m_GuildName = g.Info.m_strGuildName; a.Info.m_GuildMemberRank = rank;
			g.Info.m_iGuildMemberCount = g.Members.Count; g.Info.m_iGuildWaitMemberCount = g.Waiting.Count;
			if (a.Host == None) return;
			s2c.ResultUserGuildInfo(a.Host, R, g.Info.m_GuildDBKey, g.Info.m_strGuildName, rank);
			// a new member gets the guild's data before the result that shows it
			if (rank != 4) GuildData(a.Host, g);
		}

		// The guild's data and its member list, as the guild panels draw them.
		bool GuildData(HostID h, Guild g)
		{
			s2c.ResultMyGuildInfo(h, R, 0, g.Info);
			return s2c.ResultGuildMemberList(h, R, 0, Arr(g.Members.Select(m => Member(g, m))));
		}

		void Leave(Guild g, Account a)
		{
			g.Members.Remove(a); g.Waiting.Remove(a);
			a.Info.m_GuildDBKey = 0; a.Info.m_GuildName = string.Empty; a.Info.m_GuildMemberRank = 0;
			g.Info.m_iGuildMemberCount = g.Members.Count; g.Info.m_iGuildWaitMemberCount = g.Waiting.Count;
			if (a.Host != None) s2c.ResultUserGuildInfo(a.Host, R, 0, string.Empty, 0);
		}

		guild_member_info Member(Guild g, Account m) => new guild_member_info { m_MemberDBKey = m.DBKey, m_GuildDBKey = g.Info.m_GuildDBKey, m_eGuildMemberRank = m.Info.m_GuildMemberRank,
			m_iGuildMemberPoint = g.Points.TryGetValue(m, out int[] p) ? p[0] : 0, m_iGuildMemberTotalPoint = p != null ? p[1] : 0, m_strMemberNickName = m.Info.m_Nickname, m_strGuildName = g.Info.m_strGuildName, m_strMemberID = m.Info.m_ID, m_strPhotoUrl = m.Info.m_Image_url, m_bOnLine = m.Host != None,
			m_iRegion = m.Ladder.m_iRegion, m_iLadderRank = m.Ladder.m_iMaxLadderRank, m_iGoldMedal = m.Ladder.m_iGoldMedal, m_iSilverMedal = m.Ladder.m_iSilverMedal, m_iBronzeMedal = m.Ladder.m_iBronzeMedal };
	}
}
