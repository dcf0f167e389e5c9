// Stand-in game server: matches (AI stage, time attack, practice, user, ladder, revenge, tournament). In user, ladder and
// tournament matches it stands in for the other player (HostID StandIn) with the peer reports the client waits for.
using System;
using System.Linq;
using Nettention.Proud;
using Protocol;

namespace GameServer
{
	public partial class Server
	{
		void SetupMatch()
		{
			stub.RequestCurrentAIMatch = (h, c) =>
			{
				Account a = Acc(h);
				return a == null || s2c.InformCurrentAIMatch(h, R, false, new current_match_info(), MatchInfo(a, a.Chars.Keys.FirstOrDefault()));
			};
			// AI stage (mode 1) and time attack (mode 2): a heart per game
			stub.RequestAIMatch = (h, c, charkey, mode, level) =>
			{
				Account a = Acc(h);
				if (a == null || a.Hearts <= 0 || !a.Chars.ContainsKey(charkey)) return s2c.ResultAIMatch(h, R, 1, new match_info { m_EquipList = new FastArray<item_info>() });
				Hearts(a, -1);
				a.Mode = mode; a.Stage = level; a.Char = charkey; a.Score = 0;
				return s2c.ResultAIMatch(h, R, 0, MatchInfo(a, charkey));
			};
			// a round won: the result names the next round's stage count
			stub.RequestAIMatchRound = (h, c, mode, stage, score, hp, sp, time) =>
			{
				Account a = Acc(h);
				if (a != null) a.Score = score;
				return s2c.ResultAIMatchRound(h, R, a != null ? 0 : 1, stage + 1);
			};
			stub.ReportAIMatchReward = (h, c, win, mode, score, buff) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				int point = score / 100 + (win ? 50 : 10), badge = win ? 1 : 0;
				Give(a, "Point", point); Give(a, "Badge", badge);
				SetScore(a, mode, a.Stage, score, win);
				return s2c.InformAIMatchReward(h, R, point, badge);
			};
			stub.ReportAIMatchResult = (h, c, win, mode, score, charkey, equip, buff) => { Account a = Acc(h); if (a != null) a.Mode = 0; return true; };
			stub.RequestAINextStage = (h, c, win, mode, level, score, charkey, equip, buff) =>
			{
				Account a = Acc(h);
				if (a == null || a.Hearts <= 0) return s2c.ResultAINextStage(h, R, 1);
				Hearts(a, -1);
				a.Stage = level; a.Score = 0;
				return s2c.ResultAINextStage(h, R, 0);
			};
			// practice against an NPC the client picks
			stub.RequestExMatch = (h, c, charkey) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				a.Mode = 3; a.Char = charkey;
				return s2c.ResultExMatch(h, R, 0, MatchInfo(a, charkey));
			};

			// user match against a friend: the stand-in accepts for the friend at once
			stub.RequestUserMatch = (h, c, id, type, nick, charkey, dress, sub) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				s2c.ResultUserMatch(h, R, 0, id, charkey, dress, sub);
				return InformMatch(a, 4, charkey, id);
			};
			stub.RequestConfirmUserMatch = (h, c, id, confirm, charkey, dress, sub) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				s2c.ResultConfirmUserMatch(h, R, confirm ? 0 : 1, id, charkey, dress, sub);
				if (!confirm) return true;
				return InformMatch(a, 4, charkey, id);
			};
			stub.ReportUserMatchPickChar = (h, c, charkey, equip, sub) => { Account a = Acc(h); if (a == null) return true; a.Char = charkey; return s2c.InformUserMatchPickChar(h, R, a.RivalChar, StandInInfo(a.RivalChar).m_EquipItemRecKey, 1, 0); };
			stub.RequestUserMatchSelectChar = (h, c, charkey, equip, sub) => { Account a = Acc(h); if (a != null) a.Char = charkey; return s2c.InformUserMatchStart(h, R); };
			stub.ReportUserMatchReady = (h, c) => s2c.InformUserMatchStart(h, R);
			stub.ReportUserMatchWaitTimeOut = (h, c) => s2c.InformMatchCancel(h, R);
			stub.ReportUserPause = (h, c, pause) => true;
			stub.ReportGiveupMatch = (h, c) => { Account a = Acc(h); if (a != null) { if (a.Mode == 5) LadderResult(a, false, 0); a.Mode = 0; } return true; };
			stub.ReportUserMatchResult = (h, c, win, wins, score, maxhp, hp, time) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				if (a.Mode == 6) return TournamentResult(a, win);
				if (a.Mode == 5) return LadderResult(a, win, score);
				int point = win ? 100 : 20;
				Give(a, "Point", point);
				a.Mode = 0;
				return s2c.InformMatchEnd(h, R, point, 0, false, 1, score, 0, 0, 0, 0, 1);
			};
			stub.ReportLadderMatchResult = (h, c, win, maxhp, hp) => { Account a = Acc(h); return a == null || LadderResult(a, win, 0); };

			// ladder (world league) and revenge: a heart per game; the stand-in is found at once and plays the seeded player
			// LadderRival, or the one on the revenge list a revenge asks for
			stub.RequestLadderMatch = (h, c, revenge, id, charkey, dress, sub) =>
			{
				Account a = Acc(h);
				if (a == null || a.Hearts <= 0 || !a.LadderOn || revenge && !a.Revenge.ContainsKey(id)) return s2c.ResultLadderMatch(h, R, 1, false, revenge, charkey, dress, sub);
				Hearts(a, -1);
				// who fights whom first: the result takes the client to the pick room at once
				InformMatch(a, 5, charkey, revenge ? id : LadderRival);
				s2c.InformLadderMatchUserID(h, R, a.Rival);
				return s2c.ResultLadderMatch(h, R, 0, false, revenge, charkey, dress, sub);
			};
			stub.RequestConfirmLadderMatch = (h, c, id, confirm, charkey, dress, sub) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				s2c.ResultConfirmLadderMatch(h, R, confirm ? 0 : 1, id, false, charkey, dress, sub);
				if (!confirm) return true;
				return InformMatch(a, 5, charkey, id);
			};
			stub.RequestLadderMatchCancel = (h, c) => { Account a = Acc(h); if (a != null && a.Mode == 5) { a.Mode = 0; Hearts(a, 1); } return s2c.InformMatchCancel(h, R); };
			stub.RequestLadderMatchOnOff = (h, c, on) => { Account a = Acc(h); if (a != null) a.LadderOn = on; return s2c.InformLadderMatchOnOff(h, R, on); };
			stub.RequestConfirmRegion = (h, c, region) =>
			{
				Account a = Acc(h);
				bool ok = a != null && a.Ladder.m_iRegion == 0;
				if (ok) { a.Ladder.m_iRegion = region; LadderRanking(a); }
				return s2c.ResultConfirmRegion(h, R, ok ? 0 : 1, ok ? region : a?.Ladder.m_iRegion ?? 0);
			};
			stub.RequestChangeRegion = (h, c, region, reckey) =>
			{
				Account a = Acc(h);
				bool ok = a != null && Use(a, reckey) == 0;
				if (ok) { a.Ladder.m_iRegion = region; LadderRanking(a); }
				return s2c.ResultChangeRegion(h, R, ok ? 0 : 1, a?.Ladder.m_iRegion ?? 0);
			};
			stub.RequestWorldGetMedal = (h, c) => GetMedal(Acc(h), true);
			stub.RequestRegionGetMedal = (h, c) => GetMedal(Acc(h), false);
			stub.RequestRevengeRemove = (h, c, id) => { Account a = Acc(h); bool ok = a != null && a.Revenge.Remove(id); if (ok) s2c.InformDeleteRevenge(h, R, id); return s2c.ResultRevengeRemove(h, R, ok ? 0 : 1); };
			// the heart a revenge won is taken once; the row stays, to be fought again
			stub.RequestRevengeTakeHeart = (h, c, id) =>
			{
				Account a = Acc(h);
				bool ok = a != null && a.Revenge.TryGetValue(id, out revenge_info r) && r.m_TakeHeart;
				if (ok) { Hearts(a, 1); a.Revenge[id].m_TakeHeart = false; }
				return s2c.ResultRevengeTakeHeart(h, R, ok ? 0 : 1, id, false);
			};

			// tournament: a punch per entry; the room fills with the stand-in at once
			stub.RequestOpenTournament = (h, c, league) =>
			{
				Account a = Acc(h);
				if (a == null) return true;
				// the week ranking of the league asked for (1 the second; 0, or the client's 'not known yet', the player's own, the first):
				// the player, who plays in the first (m_iReague 1), and a stand-in rival in each
				int shown = league == 1 ? 2 : 1;
				var rows = new[] { new tournament_info { m_strNickName = a.Info.m_Nickname, m_UserDBKey = a.DBKey, m_strPhotoUrl = a.Info.m_Image_url, m_ID = a.Info.m_ID,
					m_iWeekScore = a.Tour.m_iWeekScore, m_iTotalWin = a.Tour.m_iTotalWin, m_iWeekWin = a.Tour.m_iWeekWin, m_iReague = 1 },
					new tournament_info { m_strNickName = "Rival 1", m_UserDBKey = (long)StandIn, m_ID = "standin1", m_iWeekScore = 30, m_iReague = 1 },
					new tournament_info { m_strNickName = "Rival 2", m_UserDBKey = (long)StandIn + 1, m_ID = "standin2", m_iWeekScore = 10, m_iReague = 2 } }
					.Where(r => r.m_iReague == shown).OrderByDescending(r => r.m_iWeekScore).ToList();
				for (int i = 0; i < rows.Count; i++) rows[i].m_iWeekRanking = i + 1;
				a.Tour.m_iWeekRanking = rows.FirstOrDefault(r => r.m_ID == a.Info.m_ID)?.m_iWeekRanking ?? a.Tour.m_iWeekRanking;
				s2c.InformMyTournamentInfo(h, R, 0, a.Tour);
				s2c.InformTournamentRankerInfo(h, R, 0, Arr(rows));
				return s2c.InformPunchCount(h, R, 0, a.Punches, 0);
			};
			stub.RequestSearchTournament = (h, c, charkey, dress, sub) =>
			{
				Account a = Acc(h);
				if (a == null || a.Punches <= 0) return s2c.ResultSearchTournament(h, R, 1);
				Punch(a, -1);
				a.Mode = 6; a.Char = charkey;
				s2c.ResultSearchTournament(h, R, 0);
				s2c.InformTournamentReadyCount(h, R, 2, 2);
				s2c.InformTournamentRoom(h, R, 0, List(new tournament_match_info { m_UserDBKey = a.DBKey, m_strPhotoUrl = a.Info.m_Image_url, m_iSlot = 0, m_ID = a.Info.m_ID },
					new tournament_match_info { m_UserDBKey = (long)StandIn, m_iSlot = 1, m_ID = "standin" }), 5);
				s2c.InformTournamentConfirm(h, R, 0, 5, (long)StandIn);
				// the waiting room counts down 5 s; then the pairing is confirmed (who fights whom first: the result takes the client to the pick room)
				At(UnityEngine.Time.time + 5, () => { if (a.Mode == 6 && a.Host == h) { InformMatch(a, 6, charkey, "standin"); s2c.ResultConfirmTournament(h, R, 0, "standin", false, charkey, dress, sub); } });
				return true;
			};
			// a player whose last tournament season earned the season reward, not yet drawn (--user champ)
			SeedAccount("Champ").EggRewards.Add(SeasonReward);
			// a player who has spent all punches (--user spent)
			Account spent = SeedAccount("Spent");
			spent.Punches = spent.Tour.m_iPunchCount = 0;
			stub.RequestSearchTournamentCancle = (h, c) => { Account a = Acc(h); if (a != null && a.Mode == 6) { a.Mode = 0; Punch(a, 1); } return s2c.ResultSearchTournamentCancle(h, R, 0); };

			// peer reports the client sends to the other player: the stand-in answers the start and plays the other fighter by
			// mirroring the player's moves, hits, blocks, projectiles and items back as its own (from where it stands: the sender's target),
			// but for a blow that knocks it out: a fighter down strikes no more
			stub.ReportVSStart = (h, c) => peer.ReportVSStart(h, R);
			stub.ReportCurrentAni = (h, c, ani) => peer.ReportCurrentAni(h, R, ani);
			stub.ReportAnimation = (h, c, ani) => peer.ReportAnimation(h, R, ani);
			stub.ReportAttack = (h, c, ani, x, y, t) => { Account a = Acc(h); if (a != null) a.RivalX = y; return peer.ReportAttack(h, R, ani, y, x, t); };
			stub.ReportAttackHit = (h, c, ani, hit, react, mx, my, mair, tx, ty, tair, dam, kill) => kill || peer.ReportAttackHit(h, R, ani, hit, react, tx, ty, tair, mx, my, mair, dam, kill);
			stub.ReportDelayAttack = (h, c, ani, hit) => peer.ReportDelayAttack(h, R, ani, hit);
			stub.ReportDelayHit = (h, c, kill) => kill || peer.ReportDelayHit(h, R, kill);
			stub.ReportAttackBlock = (h, c, ani, hit) => peer.ReportAttackBlock(h, R, ani, hit);
			stub.ReportProjStart = (h, c, ani, proj, x, y) => peer.ReportProjStart(h, R, ani, proj, Acc(h)?.RivalX ?? x, y);
			stub.ReportProjHit = (h, c, type, dam, cubic, react, tx, ty, tair, kill) => kill || peer.ReportProjHit(h, R, type, dam, cubic, react, tx, ty, tair, kill);
			stub.ReportProjBlock = (h, c, tx, ty, tair) => peer.ReportProjBlock(h, R, tx, ty, tair);
			stub.ReportPreBlock = (h, c, type) => peer.ReportPreBlock(h, R, type);
			stub.ReportUseItem = (h, c, reckey) => peer.ReportUseItem(h, R, reckey);
		}

		const string LadderRival = "zed";	// the seeded player (no guild) a ladder search finds
		const short SeasonReward = 4000;	// the tournament season reward (RankRewardTable ID) whose eggs wait to be drawn

		// Runs a once the clock of the player in this process reaches time (seconds): the stand-in's timed steps. The server's
		// thread runs only what clients send, so a runs under the lock every handler takes (Stub).
		void At(float time, Action a) =>
			System.Threading.Tasks.Task.Run(() => { while (m_Net != null && UnityEngine.Time.time < time) System.Threading.Thread.Sleep(1); lock (stub) if (m_Net != null) a(); });

		// Starts a user (mode 4), ladder (5) or tournament (6) match and tells the client who fights whom: the player on the
		// left, the stand-in on the right.
		bool InformMatch(Account a, int mode, short charkey, string otherId)
		{
			bool ladder = mode != 4;
			a.Mode = mode; a.Char = charkey; a.RivalChar = RandomChar();
			a.Rival = otherId;
			match_info other = StandInInfo(a.RivalChar);
			other.m_UserID = otherId;
			if (m_Accounts.TryGetValue(otherId, out Account f)) { other.m_Nickname = f.Info.m_Nickname; other.m_PhotoUrl = other.m_Image_url = f.Info.m_Image_url; }
			else if (!ladder) other.m_Nickname = otherId;	// a friend with no account here goes by its id, as in the friend list
			return s2c.InformUserMatch(a.Host, R, a.Info.m_ID, (uint)a.Host, MatchInfo(a, a.Char), otherId, (uint)StandIn, m_Rnd.Next(1, 9), other,
				ladder ? a.Ladder.m_iRegion : 0, 0, 0, string.Empty, 0, false);
		}

		bool LadderResult(Account a, bool win, int score)
		{
			var l = a.Ladder;
			int add = win ? 10 : 0;
			l.m_iScore += add; l.m_iLadderPoint += add;
			if (win) { l.m_iWinCount++; l.m_iThisWeekWin++; l.m_iCurrWinningStreak++; l.m_iMaxWinningStreak = Math.Max(l.m_iMaxWinningStreak, l.m_iCurrWinningStreak); }
			else l.m_iCurrWinningStreak = 0;
			if (l.m_iMaxLadderRank == 0) l.m_iMaxLadderRank = 1;
			int point = win ? 100 : 20;
			Give(a, "Point", point);
			a.Mode = 0;
			if (a.Chars.TryGetValue(a.Char, out char_info ch)) { ch.m_LadderPlayCount++; s2c.InformLadderPlayCount(a.Host, R, a.Char, ch.m_LadderPlayCount); }
			// the winner goes on the loser's revenge list; beating one on the list wins the revenge: a heart to take
			if (!win) a.Revenge[a.Rival] = RevengeRow(a.Rival);
			else if (a.Revenge.TryGetValue(a.Rival, out revenge_info rv)) rv.m_TakeHeart = true;
			s2c.InformRevengeList(a.Host, R, Arr(a.Revenge.Values));
			s2c.InformMatchEnd(a.Host, R, point, 0, true, 1, l.m_iScore, add, 0, 0, 0, 1);
			LadderRanking(a);
			return s2c.InformUserLadder(a.Host, R, l.m_iMaxLadderRank, l, 0f);
		}

		// A revenge list row: the stand-in plays any rival, so it is always online.
		revenge_info RevengeRow(string id)
		{
			var l = m_Accounts.TryGetValue(id, out Account f) ? f.Ladder : new ladder_info();
			return new revenge_info { m_ID = id, m_NickName = f?.Info.m_Nickname ?? id, m_PhotoUrl = f?.Info.m_Image_url ?? string.Empty, m_Online = true, m_Rank = l.m_iMaxLadderRank,
				m_LadderPoint = l.m_iScore, m_GoldMedal = l.m_iGoldMedal, m_SilverMedal = l.m_iSilverMedal, m_BronzeMedal = l.m_iBronzeMedal, m_LastWeekRanking = l.m_iLastWeekRanking, m_Region = l.m_iRegion };
		}

		// The world ladder ranking (region 0) and the player's region's: the accounts and two stand-in rivals of that region, best first.
		void LadderRanking(Account a)
		{
			var rows = m_Accounts.Values.Select(x => new ladder_ranking_info { m_ID = x.Info.m_ID, m_NickName = x.Info.m_Nickname, m_PhotoUrl = x.Info.m_Image_url,
				m_LadderPoint = x.Ladder.m_iScore, m_GoldMedal = x.Ladder.m_iGoldMedal, m_SilverMedal = x.Ladder.m_iSilverMedal, m_BronzeMedal = x.Ladder.m_iBronzeMedal,
				m_LastWeekRanking = x.Ladder.m_iLastWeekRanking, m_Region = x.Ladder.m_iRegion })
				.Concat(new[] { 30, 5 }.Select((p, i) => new ladder_ranking_info { m_ID = "standin" + (i + 1), m_NickName = "Rival " + (i + 1), m_LadderPoint = p, m_Region = a.Ladder.m_iRegion }))
				.OrderByDescending(r => r.m_LadderPoint).ToList();
			for (int i = 0; i < rows.Count; i++) rows[i].m_Rank = i + 1;
			s2c.InformLadderRankingInfo(a.Host, R, 0, Arr(rows));
			if (a.Ladder.m_iRegion != 0) s2c.InformLadderRankingInfo(a.Host, R, a.Ladder.m_iRegion, Arr(rows.Where(r => r.m_Region == a.Ladder.m_iRegion)));
		}

		bool TournamentResult(Account a, bool win)
		{
			a.Mode = 0;
			if (win) { a.Tour.m_iTotalWin++; a.Tour.m_iWeekWin++; }
			var r = Table("TournamentRewardTable").FirstOrDefault(x => I(x, "WinNumber") == (win ? 1 : 0));
			a.Tour.m_iWeekScore += I(r, "TournamentScore");
			if (r != null) { Reward(a, S(r, "RewardID1"), I(r, "RewardNumber1")); Reward(a, S(r, "RewardID2"), I(r, "RewardNumber2")); }
			s2c.ResultTournamentEnd(a.Host, R, win, win ? 1 : 0);
			if (win) foreach (HostID h in m_Sessions.Keys) s2c.InformTournamentNotice(h, R, a.Info.m_Nickname);	// the winner's name, to the signed-in players' tickers
			s2c.InformTournamentScore(a.Host, R, a.Tour.m_iWeekScore);
			if (r != null) s2c.InformTournamentReward(a.Host, R, 0, (short)I(r, "ID"));
			return s2c.InformMyTournamentInfo(a.Host, R, 0, a.Tour);
		}

		// Claims last week's world or region medals; the best of them earns a medal reward (RankRewardTable ID:
		// gold 100, silver 200, bronze 300 in the region, ten times that in the world) whose eggs wait to be drawn.
		bool GetMedal(Account a, bool world)
		{
			if (a == null) return true;
			var l = a.Ladder;
			int[] add = world ? new[] { l.m_iAddWorldGoldMedal, l.m_iAddWorldSilverMedal, l.m_iAddWorldBronzeMedal } : new[] { l.m_iAddRegionGoldMedal, l.m_iAddRegionSilverMedal, l.m_iAddRegionBronzeMedal };
			if ((world ? l.m_iWorldGetMedal : l.m_iRegionGetMedal) != 0 || add.Sum() == 0) return s2c.ResultMedalSpiritReward(a.Host, R, 1, 0);
			if (world) l.m_iWorldGetMedal = 1; else l.m_iRegionGetMedal = 1;
			l.m_iGoldMedal += add[0]; l.m_iSilverMedal += add[1]; l.m_iBronzeMedal += add[2];
			int key = (add[0] > 0 ? 100 : add[1] > 0 ? 200 : 300) * (world ? 10 : 1);
			a.EggRewards.Add(key);
			s2c.InformUserLadder(a.Host, R, l.m_iMaxLadderRank, l, 0f);
			return s2c.ResultMedalSpiritReward(a.Host, R, 0, key);
		}

		const int Stages = 15;	// stage levels 0..14 that the client lists

		// Keeps the best score per stage level (0-based, as the client sends it) and, on a win, the stage-clear bit.
		void SetScore(Account a, int mode, int stage, int score, bool win)
		{
			if (!a.Scores.TryGetValue(mode, out score_info s) || stage < 0 || stage >= s.m_ScoreList.Count) return;
			if (score > s.m_ScoreList[stage])
			{
				s.m_ScoreList[stage] = score; s.m_CharList[stage] = a.Char;
				s2c.InformScore(a.Host, R, mode, stage, score);
				s2c.InformUserScore(a.Host, R, Scores(a));	// the total the friends' ranking compares
			}
			if (!win) return;
			if (mode == 2) { a.Info.m_TARewardStage |= 1u << stage; s2c.InformRewardStage(a.Host, R, 2, a.Info.m_TARewardStage); }
			else { a.Info.m_WSRewardStage |= 1u << stage; s2c.InformRewardStage(a.Host, R, 1, a.Info.m_WSRewardStage); }
		}
	}
}
