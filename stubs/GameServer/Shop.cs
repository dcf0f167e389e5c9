// Stand-in game server: shop buys (items, costumes, characters, hearts, punches, gold, badges), inventory, enchants and quests.
// Prices and amounts come from the client's own tables. Item types: 0 consumable, 1 costume, 2 accessory, 3 cubic, 4 etc, 5 spirit;
// inventory types (as the client sorts them): 0 owned, 1 post box, 2 random-box result not yet kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using Protocol;

namespace GameServer
{
	public partial class Server
	{
		// The draws (boxes, wheels, level-ups, enchants, hatches), one per server: one seed, so a run draws the same each time; a test may put its own.
		public static Func<Random> Draws = () => new Random(1);
		Random m_Rnd = Draws();

		void SetupShop()
		{
			stub.RequestAddItem = (h, c, reckey, type, medal) =>
			{
				Account a = Acc(h);
				var r = Row(type == 1 ? "DressTable" : "ConsumeTable", reckey);
				bool owned = type == 1 && Dress(a, reckey) != null;
				if (a == null || owned || !PayRow(a, r, medal)) return s2c.ResultAddItem(h, R, 1, reckey, type);
				AddItem(a, reckey, type, type == 1 ? 1 : Math.Max(1, I(r, "Count")));
				return s2c.ResultAddItem(h, R, 0, reckey, type);
			};
			stub.RequestAddHeartItem = (h, c, reckey, type, medal) => s2c.ResultAddHeartItem(h, R, BuyCount(Acc(h), reckey, medal, Hearts));
			stub.RequestAddPunch = (h, c, reckey, type, medal) => s2c.ResultAddPunch(h, R, BuyCount(Acc(h), reckey, medal, Punch));
			// gold, badges and hearts are bought with medals: BuyMedal -> ChargeCount
			stub.RequestAddPoint = (h, c, reckey) => s2c.ResultAddPoint(h, R, Charge(Acc(h), "GoldTable", reckey, (a, n) => Give(a, "Point", n)));
			stub.RequestAddBadge = (h, c, reckey) => s2c.ResultAddBadge(h, R, Charge(Acc(h), "BadgeTable", reckey, (a, n) => Give(a, "Badge", n)));
			stub.RequestAddHeart = (h, c, reckey) => s2c.ResultAddHeart(h, R, Charge(Acc(h), "HeartTable", reckey, (a, n) => Hearts(a, n)));
			// Real-money purchase: the attempt is registered, but no receipt is ever paid, so RequestAddCash is refused.
			stub.RequestTryCash = (h, c, reckey) => s2c.ResultTryCash(h, R, Row("CashTable", reckey) != null ? 0 : 1, reckey, ++m_NextKey);
			stub.RequestAddCash = (h, c, billing) => s2c.ResultAddCash(h, R, 1, 0, 0);
			stub.RequestAddChar = (h, c, reckey, medal) =>
			{
				Account a = Acc(h);
				var r = Row("CharacterTable", reckey);
				if (a == null || a.Chars.ContainsKey(reckey) || !PayRow(a, r, medal)) return s2c.ResultAddChar(h, R, 1, reckey);
				s2c.InformAddChar(h, R, List(AddChar(a, reckey)));
				return s2c.ResultAddChar(h, R, 0, reckey);
			};
			stub.RequestReinforceChar = (h, c, reckey, body) =>
			{
				Account a = Acc(h);
				if (a == null || !a.Chars.TryGetValue(reckey, out char_info ch)) return s2c.ResultReinforceChar(h, R, 1, reckey, 0, 0);
				byte lv = body == 0 ? ch.m_byUpperReinforceLv : ch.m_byLowerReinforceLv;
				if (lv >= 35 || !Pay(a, "Point", GuildCut(a, I(Row("CharExtraUpgradeTable", lv + 1), "Cost"), body == 0 ? "HandEnchantCostDown" : "FootEnchantCostDown"))) return s2c.ResultReinforceChar(h, R, 1, reckey, ch.m_byUpperReinforceLv, ch.m_byLowerReinforceLv);
				if (body == 0) ch.m_byUpperReinforceLv++; else ch.m_byLowerReinforceLv++;
				return s2c.ResultReinforceChar(h, R, 0, reckey, ch.m_byUpperReinforceLv, ch.m_byLowerReinforceLv);
			};
			stub.RequestReinforceItem = (h, c, reckey) =>
			{
				Account a = Acc(h);
				item_info it = Dress(a, reckey);
				var d = Row("DressTable", reckey);
				bool main = I(d, "DressType") == 1;
				var u = Row(main ? "DressUpgreadeTable" : "SubDressUpgradeTable", (it?.m_byReinforceLv ?? 0) + 1);
				if (it == null || (I(d, "MaxUpgrade") > 0 && it.m_byReinforceLv >= I(d, "MaxUpgrade"))
					|| !Pay(a, "Point", GuildCut(a, I(u, "Cost"), main ? "DressEnchantCostDown" : "SubDressEnchantCostDown")))
					return s2c.ResultReinforceItem(h, R, 1, reckey, false, it != null ? it.m_byReinforceLv : (byte)0);
				// the next level's row: it succeeds by its SuccessChance (in 100); a failure is paid and keeps the level
				bool up = m_Rnd.Next(100) < I(u, "SuccessChance");
				if (up) it.m_byReinforceLv++;
				return s2c.ResultReinforceItem(h, R, 0, reckey, up, it.m_byReinforceLv);
			};
			stub.RequestEquipItem = (h, c, reckey, equip) =>
			{
				Account a = Acc(h);
				var d = Row("DressTable", reckey);
				if (a == null || d == null || !a.Chars.TryGetValue((short)I(d, "CharRecKey"), out char_info ch)) return s2c.ResultEquipItem(h, R, 1, reckey, equip);
				short key = equip ? reckey : (short)0;
				if (I(d, "DressType") == 1) ch.m_EquipItemRecKey = key; else ch.m_EquipItemRecKey2 = key;
				return s2c.ResultEquipItem(h, R, 0, reckey, equip);
			};
			stub.RequestEquipInvenItem = (h, c, dbkey, charkey, equip, slot) =>
			{
				Account a = Acc(h);
				if (a == null || !a.Items.TryGetValue(dbkey, out item_info it)) return s2c.ResultEquipInvenItem(h, R, 1, dbkey, charkey, equip, slot);
				if (it.m_ItemType == 5) charkey = 1000;	// a spirit is worn by every character
				it.m_EquipRecKey = equip ? charkey : (short)0;
				it.m_SlotNum = equip ? slot : 0;
				return s2c.ResultEquipInvenItem(h, R, 0, dbkey, charkey, equip, slot);
			};
			stub.RequestEquipSpirit = (h, c, dbkey, equip, slot) => stub.RequestEquipInvenItem(h, c, dbkey, Acc(h)?.Char ?? 0, equip, slot);
			stub.RequestSellInvenItem = (h, c, dbkey) =>
			{
				Account a = Acc(h);
				if (a == null || !a.Items.TryGetValue(dbkey, out item_info it) || it.m_EquipRecKey != 0) return s2c.ResultSellInvenItem(h, R, 1, dbkey);
				Sell(a, it);
				return s2c.ResultSellInvenItem(h, R, 0, dbkey);
			};
			stub.RequestSellAllInvenItem = (h, c) =>
			{
				Account a = Acc(h);
				if (a != null) foreach (var it in a.Items.Values.Where(x => x.m_InvenType == 2).ToList()) Sell(a, it);
				return s2c.ResultSellAllInvenItem(h, R, a != null ? 0 : 1);
			};
			stub.RequestMoveItem = (h, c, dbkey) =>
			{
				Account a = Acc(h);
				bool ok = a != null && a.Items.TryGetValue(dbkey, out item_info it) && Keep(a, it);
				return s2c.ResultMoveItem(h, R, ok ? 0 : 1, dbkey);
			};
			stub.RequestMoveAllItem = (h, c) =>
			{
				Account a = Acc(h);
				if (a != null) foreach (var it in a.Items.Values.Where(x => x.m_InvenType == 2).ToList()) s2c.ResultMoveItem(h, R, Keep(a, it) ? 0 : 1, it.m_ItemDBKey);
				return true;
			};
			// Random box: ten accessories/cubics drawn from their tables, held apart until kept or sold.
			stub.RequestOpenGachaBox = (h, c, boxkey) =>
			{
				Account a = Acc(h);
				var pool = Table("AccessaryTable").Select(r => (I(r, "Key"), 2)).Concat(Table("CubicTable").Select(r => (I(r, "Key"), 3))).ToList();
				if (a == null || pool.Count == 0 || !PayRow(a, Row("ConsumeTable", boxkey), false)) return s2c.ResultOpenGachaBox(h, R, 1);
				var got = new FastArray<item_info>();
				for (int i = 0; i < 10; i++)
				{
					var p = pool[m_Rnd.Next(pool.Count)];
					item_info it = AddItem(a, (short)p.Item1, p.Item2, 1, false);
					it.m_InvenType = 2;
					got.Add(it);
				}
				s2c.ResultOpenGachaBox(h, R, 0);
				return s2c.InformAddItem(h, R, got);
			};
			stub.RequestIncreaseInvenCount = (h, c) =>
			{
				Account a = Acc(h);
				var r = a != null ? Row("InvenCount", a.Info.m_InvenCount) : null;
				if (r == null || I(r, "InvenCount") <= a.Info.m_InvenCount || !PayRow(a, r, false)) return s2c.ResultIncreaseInvenCount(h, R, 1, a != null ? a.Info.m_InvenCount : 0);
				a.Info.m_InvenCount = I(r, "InvenCount");
				return s2c.ResultIncreaseInvenCount(h, R, 0, a.Info.m_InvenCount);
			};
			// Enchant: the material is used up and its exp goes to the target; a spirit reaching its max exp becomes
			// its upgrade, and one with no exp to gain (max exp 0) is mixed with the material into its upgrade.
			stub.RequestEnchantItem = (h, c, target, material) => Enchant(h, target, material);
			stub.RequestEnchantSpirit = (h, c, target, material) => Enchant(h, target, material);
			stub.RequestMixSpirit = (h, c, target, material) => Enchant(h, target, material);
			stub.RequestDressOption = (h, c, charkey, dresskey, index) =>
			{
				Account a = Acc(h);
				item_info it = Dress(a, dresskey);
				// as the room's wheel offers them: the normal (type 0) or special (type 1) options of the dress's table, 2 steps for an outfit, 3 for a sub-dress
				var dr = Row("DressTable", dresskey);
				bool sub = I(dr, "DressType") == 2, special = index >= I(dr, "OptionCount");
				var opts = Table(sub ? "SubDressOptionTable" : "DressOptionTable").Where(r => I(r, "Type") == (special ? 1 : 0) && (I(r, "chakey") == 0 || I(r, "chakey") == charkey)).ToList();
				int cost = I(dr, special ? "SpecialOptionCost" : "OptionCost");
				if (it != null && index < it.m_OptionList.Count && it.m_OptionList[index].m_Option != 0) cost = cost * 40 / 100;
				if (it == null || opts.Count == 0 || index < 0 || !Pay(a, "Point", cost)) return s2c.ResultDressOption(h, R, 1, dresskey, index, new option_info());
				var o = new option_info { m_Option = (short)I(opts[m_Rnd.Next(opts.Count)], "Key"), m_iStep = m_Rnd.Next(1, sub ? 4 : 3) };
				while (it.m_OptionList.Count <= index) it.m_OptionList.Add(new option_info());
				it.m_OptionList[index] = o;
				return s2c.ResultDressOption(h, R, 0, dresskey, index, o);
			};
			stub.RequestDressSocket = (h, c, dresskey, charkey) =>
			{
				Account a = Acc(h);
				item_info it = Dress(a, dresskey);
				if (it == null || !Pay(a, "Medal", I(Row("DressTable", dresskey), "SpecialSocketCost"))) return s2c.ResultDressSocket(h, R, 1, dresskey, 0, new option_info());
				var o = new option_info();	// the socket opens empty (step 0); its wheel fills it
				it.m_OptionList.Add(o);
				return s2c.ResultDressSocket(h, R, 0, dresskey, it.m_OptionList.Count - 1, o);
			};
			stub.RequestUseItemCheck = (h, c, reckey) => s2c.ResultUseItemCheck(h, R, Use(Acc(h), reckey), reckey);
			stub.RequestUseItem = (h, c, reckey) => s2c.ResultUseItem(h, R, Use(Acc(h), reckey), reckey);
			stub.RequestRandomItem = (h, c, reckey, type, buffset) =>
			{
				Account a = Acc(h);
				var buffs = Table("BuffTable");
				if (a == null || buffs.Count == 0 || !PayRow(a, Row("ConsumeTable", reckey), false)) return s2c.ResultRandomItem(h, R, 1, buffset);
				a.Info.m_BuffSet = 1u << (I(buffs[m_Rnd.Next(buffs.Count)], "Key") % 32);
				return s2c.ResultRandomItem(h, R, 0, a.Info.m_BuffSet);
			};

			// quests: 1 in progress, 2 complete (reward waiting), 3 rewarded
			stub.RequestQuestUpdate = (h, c, id, value, gem) =>
			{
				Account a = Acc(h);
				var q = Row("QuestTable", id, "Index");
				if (a == null || !a.Quests.TryGetValue(id, out quest_info qi) || qi.m_iQuestCompleteType != 1) return true;
				int need = Math.Max(1, I(q, "Value2"));
				if (gem && !Pay(a, "Medal", I(q, "CompleteGem"))) return s2c.InformQuest(h, R, qi, 1);
				qi.m_iValue = gem ? need : Math.Min(value, need);
				if (qi.m_iValue >= need) qi.m_iQuestCompleteType = 2;
				return s2c.InformQuest(h, R, qi, 0);
			};
			stub.RequestQuestReward = (h, c, id) =>
			{
				Account a = Acc(h);
				var q = Row("QuestTable", id, "Index");
				if (a == null || !a.Quests.TryGetValue(id, out quest_info qi) || qi.m_iQuestCompleteType != 2) return true;
				qi.m_iQuestCompleteType = 3;
				for (int i = 1; i <= 3; i++) Reward(a, S(q, "RewardID" + i), I(q, "RewardCount" + i));
				s2c.InformQuest(h, R, qi, 0);
				foreach (var n in Table("QuestTable").Where(r => I(r, "BeforeQuest") == id && !a.Quests.ContainsKey((short)I(r, "Index"))))
				{
					var nq = new quest_info { m_RecKey = (short)I(n, "Index"), m_iQuestCompleteType = 1 };
					a.Quests[nq.m_RecKey] = nq;
					s2c.InformQuest(h, R, nq, 0);
				}
				return true;
			};
		}

		int Charge(Account a, string table, short reckey, Action<Account, int> give)
		{
			var r = Row(table, reckey);
			if (a == null || r == null || !Pay(a, "Medal", I(r, "BuyMedal"))) return 1;
			give(a, I(r, "ChargeCount"));
			return 0;
		}

		// Buys a ConsumeTable row's Count of hearts or punches.
		int BuyCount(Account a, short reckey, bool medal, Action<Account, int> give)
		{
			var r = Row("ConsumeTable", reckey);
			if (a == null || !PayRow(a, r, medal)) return 1;
			give(a, Math.Max(1, I(r, "Count")));
			return 0;
		}

		void Punch(Account a, int add)
		{
			a.Punches = Math.Max(0, a.Punches + add);
			a.Tour.m_iPunchCount = a.Punches;
			s2c.InformPunchCount(a.Host, R, 0, a.Punches, 0);
		}

		static readonly string[] ItemTables = { "ConsumeTable", "DressTable", "AccessaryTable", "CubicTable", "EtcTable", "SpiritTable" };
		Dictionary<string, string> ItemRow(item_info it) => Row(ItemTables[Math.Min(it.m_ItemType, 5)], it.m_RecKey);
		item_info Dress(Account a, short reckey) => a?.Items.Values.FirstOrDefault(x => x.m_ItemType == 1 && x.m_RecKey == reckey);

		// At the price the client offers: the SellCost, and 50 more a level for a cubic (not of CubicTable's item type 9).
		void Sell(Account a, item_info it)
		{
			DeleteItem(a, it);
			var r = ItemRow(it);
			Give(a, "Point", I(r, "SellCost") + (it.m_ItemType == 3 && I(r, "ItemType") != 9 ? 50 * it.m_byReinforceLv : 0));
		}

		// A level-up's price less the guild's cut (the GuildTable column of its level, in percent) for a member, as the client shows it.
		int GuildCut(Account a, int cost, string col)
		{
			var r = GuildOf(a) != null && a.Info.m_GuildMemberRank != 4 ? Row("GuildTable", GuildOf(a).Info.m_iGuildLevel) : null;
			return (int)(cost - cost * (I(r, col) / 100.0f));
		}

		// The inventory has room while its accessories, cubics, etc and spirits are fewer than its size.
		bool Room(Account a) => a.Items.Values.Count(x => x.m_InvenType == 0 && x.m_ItemType >= 2) < a.Info.m_InvenCount;

		bool Keep(Account a, item_info it)
		{
			if (it.m_InvenType != 2 || !Room(a)) return false;
			it.m_InvenType = 0;
			return true;
		}

		int Use(Account a, short reckey)
		{
			item_info it = a?.Items.Values.FirstOrDefault(x => x.m_ItemType == 0 && x.m_RecKey == reckey && x.m_iCount > 0);
			if (it == null) return 1;
			it.m_iCount--;
			s2c.InformItemCount(a.Host, R, reckey, 0, it.m_iCount);
			return 0;
		}

		bool Enchant(HostID h, long target, long material)
		{
			Account a = Acc(h);
			if (a == null || target == material || !a.Items.TryGetValue(target, out item_info t) || !a.Items.TryGetValue(material, out item_info m))
				return s2c.ResultEnchantItem(h, R, 1, target, 0);
			var tr = ItemRow(t);
			var mr = ItemRow(m);
			bool mix = t.m_ItemType == 5 && I(tr, "MaxExp") == 0, cubic = t.m_ItemType == 3;
			// an accessory or cubic, as the level-up panel shows it: cost and exp from the enchant row of the target's grade (a cubic's level),
			// in the column of the material's; an accessory of another enchant limit gives a third, another cubic an eleventh
			string table = cubic ? "CubicEnchantTable" : "AccessaryEnchantTable";
			int grade = cubic ? t.m_byReinforceLv : I(tr, "Grade"), col = cubic ? m.m_byReinforceLv : I(mr, "Grade");
			var er = Row(table, grade);
			if (!Pay(a, "Point", t.m_ItemType == 5 ? I(tr, mix ? "MixCost" : "ReinforceCost") : I(er, "Cost" + col.ToString("00")))) return s2c.ResultEnchantItem(h, R, 1, target, 0);
			DeleteItem(a, m);
			// a spirit's enchant succeeds by its Chance, its mix by its MixChance (in 100); a failure uses up the material for nothing
			bool ok = t.m_ItemType != 5 || m_Rnd.Next(100) < I(tr, mix ? "MixChance" : "Chance");
			if (ok) t.m_Exp += Math.Max(1, t.m_ItemType == 5 ? I(mr, "MaterialExp")
				: I(er, "Grade" + col.ToString("00")) / (cubic ? (m.m_RecKey == t.m_RecKey ? 1 : 11) : (I(mr, "EnchantLimit") == I(tr, "EnchantLimit") ? 1 : 3)));
			s2c.ResultEnchantItem(h, R, 0, target, (short)(mix && ok ? 6 : 0));
			// full exp: a spirit becomes its upgrade, an accessory its enchant target, a cubic goes up a level while its table has one
			var up = t.m_ItemType == 5 ? (ok && (mix || t.m_Exp >= I(tr, "MaxExp")) ? Table("SpiritTable").FirstOrDefault(r => S(r, "ID") == S(tr, "UpgradeID")) : null)
				: !cubic && t.m_Exp >= I(er, "UpgradePoint") ? Table("AccessaryTable").FirstOrDefault(r => S(r, "ID") == S(tr, "EnchantTaget") && r != tr) : null;
			bool levelUp = cubic && t.m_Exp >= I(er, "UpgradePoint") && Row(table, grade + 1) != null;
			if (up != null || levelUp) t.m_Exp = 0;
			s2c.InformChangeItemExp(h, R, target, material, t.m_Exp);
			if (levelUp) return s2c.InformChangeItemGrade(h, R, target, material, ++t.m_byReinforceLv);
			if (up == null) return true;
			t.m_RecKey = (short)I(up, "Key");
			return s2c.InformChangeItemRecord(h, R, target, material, t.m_RecKey, t.m_ItemType == 5);
		}

		// Gives a table reward named by ID (or a currency word) to the account.
		void Reward(Account a, string id, int count)
		{
			if (string.IsNullOrEmpty(id) || count <= 0) return;
			string l = (S(Table("EtcTable").FirstOrDefault(x => S(x, "ID") == id), "OriginalID") is string o && o != "" ? o : id).ToLowerInvariant();	// an etc reward names its currency
			if (l.Contains("gold") || l.Contains("point")) { Give(a, "Point", count); return; }
			if (l.Contains("gem") || l.Contains("medal") || l.Contains("cash")) { Give(a, "Medal", count); return; }
			if (l.Contains("badge")) { Give(a, "Badge", count); return; }
			if (l.Contains("heart")) { Hearts(a, count); return; }
			for (int type = 0; type < ItemTables.Length; type++)
			{
				var r = Table(ItemTables[type]).FirstOrDefault(x => S(x, "ID") == id);
				if (r != null) { AddItem(a, (short)I(r, "Key"), type, type == 0 ? count : 1); return; }
			}
		}
	}
}
