// Stand-in game server: login, refresh, friends, options, memos (gift box), hearts, invites and the operator's notices.
using System;
using System.IO;
using System.Linq;
using Nettention.Proud;
using Protocol;

namespace GameServer
{
	public partial class Server
	{
		void SetupLogin()
		{
			stub.TestPingPacket = (h, c, text) => s2c.TestPingPacket(h, R, text);
			stub.RequestPrepare = (h, c, ver) => s2c.ResultPrepare(h, R);
			// The login server points the client at the game server: this same server.
			stub.RequestServer = (h, c, id, ver) => s2c.ResultServer(h, R, ver == Vars.m_ServerVersion ? 0 : 1, id, m_IP, (ushort)m_Port);
			stub.RequestRegister = (h, c, id, pw, nick) => { Login(h, id, nick, string.Empty); return s2c.ResultRegister(h, R, 0, id); };
			stub.RequestCert = (h, c, info) => SendLogin(Login(h, info.m_ID, info.m_Nickname, info.m_PhotoUrl));
			stub.RequestLogin = (h, c, id, pw, nick, photo) => SendLogin(Login(h, id, nick, photo));
			stub.ReportRefresh = (h, c, scene) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				s2c.InformPoint(h, R, a.Info.m_Point); s2c.InformMedal(h, R, a.Info.m_Medal); s2c.InformBadge(h, R, a.Info.m_Badge);
				Hearts(a, 0);
				s2c.InformMemoCount(h, R, a.Memos.Count);
				s2c.RequestPingTest(h, R, Environment.TickCount64);
				// the client drops its ranking on entering from the title: the friends' and own scores come again
				if (scene == 1) { s2c.InformNeighborScore(h, R, Arr(a.Neighbors.Select(id => NeighborScore(m_Accounts.TryGetValue(id, out Account f) ? f : null, id))), true); s2c.InformUserScore(h, R, Scores(a)); OperatorNotice(h); s2c.InformRevengeList(h, R, Arr(a.Revenge.Values)); }
				if (scene == 2) OperatorPopups(a);
				return s2c.InformRefresh(h, R);
			};
			stub.RequestNeighborInfo = (h, c, ids, begin, end) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				a.Info.m_ConfirmTerms = true;
				var nlist = new FastArray<neighbor_info>();
				var slist = new FastArray<neighbor_score_info>();
				foreach (string id in ids)
				{
					m_Accounts.TryGetValue(id, out Account f);
					if (!a.Neighbors.Contains(id))
					{
						a.Neighbors.Add(id);
						// a friend who never signed in here stands in: it has sent one heart
						if (f == null) { var m = new memo_info { m_MemoDBKey = ++m_NextKey, m_ID = id, m_MemoType = 0 }; a.Memos[m.m_MemoDBKey] = m; }
					}
					// a friend with no account here is played by the stand-in (user matches), which is always online
					nlist.Add(new neighbor_info { m_ID = id, m_Nickname = f != null ? f.Info.m_Nickname : id, m_Image_url = f != null ? f.Info.m_Image_url : string.Empty,
						m_Online = f == null || f.Host != None, m_SaveOption = f != null ? f.Info.m_SaveOption : 0, m_CurrTime = DateTime.Now });
					slist.Add(NeighborScore(f, id));
				}
				s2c.InformAddNeighbor(h, R, nlist, end);
				s2c.InformNeighborScore(h, R, slist, end);
				if (end) s2c.InformUserScore(h, R, Scores(a));
				return true;
			};
			stub.RequestChangeNick = (h, c, nick) =>
			{
				Account a = Acc(h);
				bool taken = string.IsNullOrEmpty(nick) || m_Accounts.Values.Any(x => x != a && x.Info.m_Nickname == nick);
				if (a != null && !taken) a.Info.m_Nickname = nick;
				return s2c.ResultChangeNickName(h, R, a != null && !taken ? 0 : 1, nick);
			};
			stub.RequestWithdrawal = (h, c) =>
			{
				Account a = Acc(h);
				if (a != null) { m_Accounts.Remove(a.Info.m_ID); m_Sessions.Remove(h); }
				return s2c.ResultWithdrawal(h, R, 0);
			};
			stub.RequestCharInfo = (h, c) => { Account a = Acc(h); return a == null || s2c.InformAddChar(h, R, Arr(a.Chars.Values)); };
			stub.RequestItemInfo = (h, c) => { Account a = Acc(h); return a == null || s2c.InformAddItem(h, R, Arr(a.Items.Values)); };
			stub.ReportConfirmWithdrawal = (h, c, confirm) => true;
			stub.RequestClientLoginError = (h, c, log) => { Console.Error.WriteLine("client login error: " + log); return true; };
			// ping: the client echoes the server's clock (ms) back, and is told the round trip; and its online friends' (their own, or
			// this one for a friend the stand-in plays) and, in a ladder match, the opponent's (the stand-in, over this connection)
			stub.ReportPingTest = (h, c, time) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				a.Ping = Environment.TickCount64 - time;
				s2c.InformUserPing(h, R, a.Ping);
				foreach (string id in a.Neighbors)
					if (!m_Accounts.TryGetValue(id, out Account f) || f.Host != None) s2c.InformFriendPing(h, R, id, f?.Ping ?? a.Ping);
				return a.Mode != 5 || s2c.InformLadderMatchUserPing(h, R, a.Ping, false);
			};
			stub.RequestHackMissileLog = (h, c, report) => true;
			stub.RequestHackTime = (h, c) => true;
			stub.RequestRooting = (h, c, rooting) => { UnityEngine.Debug.Log("GameServer: RequestRooting " + rooting); return true; };
			stub.ReportCPI = (h, c, id) => true;
			stub.ReportPopupConfirmed = (h, c, key) => true;
			stub.RequestCrossPromotion = (h, c) => { Account a = Acc(h); if (a != null) a.Info.m_IsCrossPromotion = true; return true; };
			stub.RequestSaveOption = (h, c, option) =>
			{
				Account a = Acc(h);
				if (a != null) a.Info.m_SaveOption = option;
				return s2c.ResultSaveOption(h, R, a != null ? 0 : 1, option);
			};
			stub.RequestReview = (h, c) => { Account a = Acc(h); if (a != null) a.Info.m_IsReview = true; return s2c.ResultReview(h, R, 0); };
			// The coupons the operator has registered in data/server/Coupons.txt (code<TAB>gold a line), each once per account;
			// no event prize.
			stub.RequestCoupon = (h, c, id) =>
			{
				Account a = Acc(h);
				string coupons = Path.Combine(m_DataDir, "server", "Coupons.txt");
				string[] coupon = File.Exists(coupons) ? File.ReadAllLines(coupons).Select(l => l.Split('\t')).FirstOrDefault(p => p[0] == id) : null;
				bool ok = a != null && coupon != null && a.Coupons.Add(id);
				if (ok) Give(a, "Point", int.Parse(coupon[1]));
				return s2c.ResultCoupon(h, R, ok ? 0 : 1, id);
			};
			stub.RequestEventPrize = (h, c, name) => s2c.ResultEventPrize(h, R, 1, 0, string.Empty);

			// gift box: memos of type 0 carry a heart
			stub.RequestGiftHeartList = (h, c) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				s2c.ResultGiftHeartList(h, R, 0, a.Memos.Count);
				return s2c.InformGiftHeartList(h, R, Arr(a.Memos.Values), true);
			};
			stub.RequestReadGiftHeart = (h, c, all, memos, end) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				for (int i = 0; i < memos.Count; i++)
				{
					if (!a.Memos.TryGetValue(memos[i].m_MemoDBKey, out memo_info m)) continue;
					a.Memos.Remove(m.m_MemoDBKey);
					if (m.m_MemoType == 0) Hearts(a, 1);
					s2c.ResultReadGiftHeart(h, R, 0, all, m.m_MemoDBKey, end && i == memos.Count - 1);
				}
				return s2c.InformMemoCount(h, R, a.Memos.Count);
			};
			stub.RequestMemoTakeItem = (h, c, memokey, itemkey) =>
			{
				Account a = Acc(h);
				// the post's item moves to the inventory while it has room
				item_info it = null;
				bool ok = a != null && a.Items.TryGetValue(itemkey, out it) && it.m_InvenType == 1
					&& Room(a) && a.Memos.Remove(memokey);
				s2c.ResultMemoTakeItem(h, R, ok ? 0 : 1, memokey, itemkey);
				if (ok) { it.m_InvenType = 0; s2c.InformAddItem(h, R, List(it)); s2c.InformMemoCount(h, R, a.Memos.Count); }
				return true;
			};
			stub.RequestGiveHeart = (h, c, id, boast, noscore) =>
			{
				Account a = Acc(h);
				if (a != null && m_Accounts.TryGetValue(id, out Account f))
				{
					var m = new memo_info { m_MemoDBKey = ++m_NextKey, m_ID = a.Info.m_ID, m_Memo = a.Info.m_Nickname, m_MemoType = 0 };
					f.Memos[m.m_MemoDBKey] = m;
					if (f.Host != None) s2c.InformMemoAlter(f.Host, R, 1);
				}
				return s2c.ResultGiveHeart(h, R, a != null ? 0 : 1, id, 3600);
			};
			// invites: a friend can be invited again after InviteDays; every InviteEvent-th invite pays the event's gold (EtcTable "gold")
			stub.RequestInviteList = (h, c) =>
			{
				Account a = Acc(h);
				return a == null || s2c.InformInviteList(h, R, Arr(a.Invites.Select(i => new invite_info { m_ID = i.Key, m_RemainSecond = InviteRemain(i.Value) }).Where(i => i.m_RemainSecond > 0)), true);
			};
			stub.RequestAddInvite = (h, c, id) =>
			{
				Account a = Acc(h);
				if (a == null || (a.Invites.TryGetValue(id, out DateTime at) && InviteRemain(at) > 0)) return s2c.ResultAddInvite(h, R, 1, id, 0);
				a.Invites[id] = DateTime.Now;
				a.InviteCount++;
				s2c.ResultAddInvite(h, R, 0, id, InviteRemain(a.Invites[id]));
				bool reward = a.InviteCount % InviteEvent == 0;
				s2c.InformInviteCount(h, R, a.InviteCount, reward);
				if (!reward) return true;
				var gold = Table("EtcTable").FirstOrDefault(r => S(r, "OriginalID") == "gold");
				Give(a, "Point", I(gold, "Count"));
				return s2c.InformEventReward(h, R, S(gold, "Icon"), I(gold, "Count"), InviteRewardText, string.Empty, 0, 0, a.InviteCount);
			};
		}

		// What the operator has put up in data/server: Notice.txt, the scrolling notice (on entering from the title);
		// Popup.txt, popups (key<TAB>text<TAB>web url a line), each shown once to an account, in the lobby.
		void OperatorNotice(HostID h)
		{
			string notice = Path.Combine(m_DataDir, "server", "Notice.txt");
			notice = File.Exists(notice) ? File.ReadAllText(notice).Trim() : string.Empty;
			if (notice != string.Empty) s2c.InformNotice(h, R, notice);
		}

		void OperatorPopups(Account a)
		{
			string popup = Path.Combine(m_DataDir, "server", "Popup.txt");
			if (File.Exists(popup))
				foreach (string[] p in File.ReadAllLines(popup).Where(l => l.Trim() != string.Empty).Select(l => l.Split('\t')))
					if (a.Popups.Add(long.Parse(p[0]))) s2c.InformPopup(a.Host, R, long.Parse(p[0]), p.Length > 1 ? p[1] : string.Empty, p.Length > 2 ? p[2] : string.Empty);
		}

		const int InviteDays = 30, InviteEvent = 10, InviteRewardText = 116;	// StringTable 116: the reward's name
		static int InviteRemain(DateTime at) => (int)(at.AddDays(InviteDays) - DateTime.Now).TotalSeconds;

		bool SendLogin(Account a)
		{
			HostID h = a.Host;
			int toWeekEnd = (int)(DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek) - DateTime.Now).TotalSeconds;
			s2c.ResultLogin(h, R, 0, a.Info, false, toWeekEnd);
			s2c.InformAddChar(h, R, Arr(a.Chars.Values));
			s2c.InformAddItem(h, R, Arr(a.Items.Values));
			s2c.InformAllQuest(h, R, Arr(a.Quests.Values), 0);
			s2c.InformUserScore(h, R, Scores(a));
			s2c.InformRewardStage(h, R, 1, a.Info.m_WSRewardStage);
			s2c.InformRewardStage(h, R, 2, a.Info.m_TARewardStage);
			s2c.InformUserLadder(h, R, a.Ladder.m_iMaxLadderRank, a.Ladder, 0f);
			LadderRanking(a);
			s2c.InformLadderSeason(h, R, 1, DateTime.Today.AddDays(28).ToString("yyyy-MM-dd"));
			s2c.InformLadderMatchOnOff(h, R, a.LadderOn);
			s2c.InformRevengeList(h, R, new FastArray<revenge_info>());
			s2c.InformEventProductList(h, R, false, false);
			s2c.InformLimitItem(h, R, new FastArray<limit_item_info>());
			Hearts(a, 0);
			s2c.InformPunchCount(h, R, 0, a.Punches, 0);
			if (a.EggRewards.Contains(SeasonReward)) s2c.InformTournamentSeasonReward(h, R, SeasonReward);
			s2c.InformMemoCount(h, R, a.Memos.Count);
			s2c.InformInviteCount(h, R, a.InviteCount, false);
			GuildLogin(a);
			PingTest(a, h);
			s2c.InformSendDataComplete(h, R);
			return s2c.InformRefresh(h, R);
		}

		// The ping test again every PingEvery seconds of the player's clock while the client stays signed in, so that the pings
		// shown (its own, its friends' in the lists, the opponent's) follow what is open.
		const int PingEvery = 10;
		void PingTest(Account a, HostID h) => At(UnityEngine.Time.time + PingEvery, () => { if (a.Host == h) { s2c.RequestPingTest(h, R, Environment.TickCount64); PingTest(a, h); } });

		FastArray<score_info> Scores(Account a) => Arr(a.Scores.Values);
		score_info NoScore(int mode) => new score_info { m_GameMode = mode, m_ScoreList = Arr(new int[Stages]), m_CharList = Arr(new short[Stages]) };

		neighbor_score_info NeighborScore(Account f, string id)
		{
			var n = new neighbor_score_info { m_ID = id, m_CharScoreList = f != null ? Scores(f) : Arr(new[] { 1, 2 }.Select(NoScore)) };
			if (f != null)
			{
				n.m_LadderRank = f.Ladder.m_iMaxLadderRank; n.m_MaxWinningStreak = f.Ladder.m_iMaxWinningStreak; n.m_ThisWeekWin = f.Ladder.m_iThisWeekWin;
				n.m_Score = f.Ladder.m_iScore; n.m_Region = f.Ladder.m_iRegion; n.m_MaxLadderRank = f.Ladder.m_iMaxLadderRank;
			}
			// a friend who never signed in here stands in with this and last week's score read off its id (…02 -> 200)
			else if (long.TryParse(id, out long k)) n.m_Score = n.m_LastWeekScore = (int)(k % 100) * 100;
			return n;
		}
	}
}
