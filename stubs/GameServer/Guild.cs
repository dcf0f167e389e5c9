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
	}

	public partial class Server
	{
		Dictionary<long, Guild> m_Guilds = new Dictionary<long, Guild>();

		Guild GuildOf(Account a) => a != null && a.Info.m_GuildDBKey != 0 && m_Guilds.TryGetValue(a.Info.m_GuildDBKey, out Guild g) ? g : null;

		void SetupGuild()
		{
			stub.RequestCreateGuild = (h, c, name) =>
			{
				Account a = Acc(h);
				if (a == null || GuildOf(a) != null || string.IsNullOrEmpty(name) || m_Guilds.Values.Any(x => x.Info.m_strGuildName == name)) return s2c.ResultCreateGuild(h, R, 1);
				var g = new Guild();
				g.Info = new guild_info { m_GuildDBKey = ++m_NextKey, m_strGuildName = name, m_GuildMasterDBkey = a.DBKey, m_strGuildMasterNick = a.Info.m_Nickname, m_iGuildLevel = 1, m_bGuildJoinOnOff = true };
				m_Guilds[g.Info.m_GuildDBKey] = g;
				Join(g, a, 1);
				s2c.ResultCreateGuild(h, R, 0);
				return s2c.ResultMyGuildInfo(h, R, 0, g.Info);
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
				Guild g = GuildOf(Acc(h));
				Account u = g?.Members.FirstOrDefault(x => x.DBKey == userkey && x.Info.m_GuildMemberRank != 1);
				if (u == null) return s2c.ResultLeaveGuildToMaster(h, R, 1, string.Empty);
				Leave(g, u);
				if (u.Host != None) s2c.ResultLeaveGuildToUser(u.Host, R, 0, g.Info.m_strGuildName);
				return s2c.ResultLeaveGuildToMaster(h, R, 0, u.Info.m_Nickname);
			};
			stub.RequestOpenGuildUI = (h, c) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				s2c.ResultOpenGuildUI(h, R, 0);
				if (g == null) return true;
				s2c.ResultMyGuildInfo(h, R, 0, g.Info);
				s2c.ResultGuildMemberList(h, R, 0, Arr(g.Members.Select(m => Member(g, m))));
				return s2c.ResultUserGuildLobbyInfo(h, R, g.Info.m_iGuildLevel, g.Info.m_eGuildRank, g.Waiting.Count, g.Info.m_strGuildNotice);
			};
			stub.RequestMyGuildUI = (h, c) =>
			{
				Guild g = GuildOf(Acc(h));
				if (g == null) return s2c.ResultMyGuildInfo(h, R, 1, new guild_info());
				s2c.ResultMyGuildInfo(h, R, 0, g.Info);
				return s2c.ResultGuildMemberList(h, R, 0, Arr(g.Members.Select(m => Member(g, m))));
			};
			stub.RequestOpenGuildListUI = (h, c, page) =>
			{
				var all = m_Guilds.Values.OrderByDescending(g => g.Info.m_iGuildRankPoint).ToList();
				int max = Math.Max(1, (all.Count + 9) / 10), p = Math.Min(Math.Max(page, 1), max);
				s2c.ResultOpenGuildListUI(h, R, 0);
				return s2c.ResultGuildList(h, R, 0, Arr(all.Skip((p - 1) * 10).Take(10).Select((g, i) => new guild_list_info { m_iNumber = (p - 1) * 10 + i + 1,
					m_GuildDBKey = g.Info.m_GuildDBKey, m_strGuildName = g.Info.m_strGuildName, m_strMasterNickName = g.Info.m_strGuildMasterNick, m_eGuildRank = g.Info.m_eGuildRank, m_iGuildPoint = g.Info.m_iGuildRankPoint })), max);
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
				if (rank == 1) { a.Info.m_GuildMemberRank = 3; g.Info.m_GuildMasterDBkey = u.DBKey; g.Info.m_strGuildMasterNick = u.Info.m_Nickname; }
				return s2c.ResultChangeGuildMemberRank(h, R, 0, u.Info.m_Nickname, rank);
			};
			stub.RequestInviteGuild = (h, c, nick) =>
			{
				Account a = Acc(h);
				Guild g = GuildOf(a);
				Account u = AccByNick(nick);
				if (g == null || u == null || GuildOf(u) != null) return s2c.ResultInviteGuild(h, R, 1, nick);
				if (u.Host != None) s2c.ResultInviteGuildToUser(u.Host, R, g.Info.m_strGuildName, a.DBKey);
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

			// spirits: an egg item hatches into a spirit drawn from SpiritTable
			stub.RequestSpiritOpen = (h, c, eggkey) =>
			{
				Account a = Acc(h);
				item_info egg = a?.Items.Values.FirstOrDefault(x => x.m_RecKey == eggkey && x.m_iCount > 0 && x.m_ItemType != 5);
				var spirits = Table("SpiritTable").Where(r => I(r, "Level") <= 1).ToList();
				if (egg == null || spirits.Count == 0) return s2c.ResultSpiritOpen(h, R, 1, 0, false);
				if (--egg.m_iCount <= 0) DeleteItem(a, egg); else s2c.InformItemCount(h, R, egg.m_RecKey, egg.m_ItemType, egg.m_iCount);
				item_info sp = AddItem(a, (short)I(spirits[m_Rnd.Next(spirits.Count)], "Key"), 5, 1);
				return s2c.ResultSpiritOpen(h, R, 0, sp.m_RecKey, true);
			};
			stub.RequestSpiritMedalGacha = (h, c, key) => s2c.ResultSpiritMedalGacha(h, R, 0, GiveEgg(Acc(h)));
			stub.RequestSpiritRankGacha = (h, c) => s2c.ResultSpiritRankGacha(h, R, 0, GiveEgg(Acc(h)));
			stub.RequestTournamentSeasonReward = (h, c) => s2c.ResultTournamentSeasonReward(h, R, 0, GiveEgg(Acc(h)));
		}

		// An egg reward: the first EggTable egg, as the consumable of the same ID.
		FastArray<string> GiveEgg(Account a)
		{
			string id = S(Table("EggTable").FirstOrDefault(), "ID");
			if (a != null && id.Length > 0) Reward(a, id, 1);
			return id.Length > 0 ? List(id) : new FastArray<string>();
		}

		void Join(Guild g, Account a, int rank)
		{
			g.Waiting.Remove(a);
			if (rank == 4) g.Waiting.Add(a); else if (!g.Members.Contains(a)) g.Members.Add(a);
			a.Info.m_GuildDBKey = g.Info.m_GuildDBKey; a.Info.m_GuildName = g.Info.m_strGuildName; a.Info.m_GuildMemberRank = rank;
			g.Info.m_iGuildMemberCount = g.Members.Count; g.Info.m_iGuildWaitMemberCount = g.Waiting.Count;
			if (a.Host != None) s2c.ResultUserGuildInfo(a.Host, R, g.Info.m_GuildDBKey, g.Info.m_strGuildName, rank);
		}

		void Leave(Guild g, Account a)
		{
			g.Members.Remove(a); g.Waiting.Remove(a);
			a.Info.m_GuildDBKey = 0; a.Info.m_GuildName = string.Empty; a.Info.m_GuildMemberRank = 0;
			g.Info.m_iGuildMemberCount = g.Members.Count; g.Info.m_iGuildWaitMemberCount = g.Waiting.Count;
			if (a.Host != None) s2c.ResultUserGuildInfo(a.Host, R, 0, string.Empty, 0);
		}

		guild_member_info Member(Guild g, Account m) => new guild_member_info { m_MemberDBKey = m.DBKey, m_GuildDBKey = g.Info.m_GuildDBKey, m_eGuildMemberRank = m.Info.m_GuildMemberRank,
			m_strMemberNickName = m.Info.m_Nickname, m_strGuildName = g.Info.m_strGuildName, m_strMemberID = m.Info.m_ID, m_strPhotoUrl = m.Info.m_Image_url, m_bOnLine = m.Host != None,
			m_iRegion = m.Ladder.m_iRegion, m_iLadderRank = m.Ladder.m_iMaxLadderRank, m_iGoldMedal = m.Ladder.m_iGoldMedal, m_iSilverMedal = m.Ladder.m_iSilverMedal, m_iBronzeMedal = m.Ladder.m_iBronzeMedal };
	}
}
