/*
 * Runs an NGUI panel where the player enhances one inventory item, the target, by using up a
 * second one, the material, and then shows the result. OnEnable takes the target key from the item
 * shop panel's selected slot. SetUpgradeItem fills the target side and sets m_eSpiritMatchingType.
 * InitStuffItem clears the material side, InitStuffSlotList makes sure there are enough slot rows,
 * and the SetItemList coroutine fills those slots with eligible materials. SetStuffItem shows the
 * chosen material with its exp gain and cost, and UpgradeBtn, after an optional confirmation,
 * sends the request through SendUpGrade. SetExpFx plays the result effects, clears MyInfoMgr's
 * m_bLoading flag, and then either closes the panel after a mix or refreshes both sides for
 * another round.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ItmeUpGradePanel : MonoBehaviour
{
    /// <summary>
    /// Sets how a material pairs with the target. SetUpgradeItem uses eSMT_UPGRADE for every type 2
    /// and type 3 target. For a type 5 target it uses eSMT_MIX when the spirit table's m_iMaxExp is
    /// 0 and eSMT_UPGRADE otherwise. Any other item type keeps eSMT_NONE.
    /// </summary>
    [HideInInspector]
    public enum eSpiritMatchingType
    {
        eSMT_NONE = 0,
        eSMT_UPGRADE,
        eSMT_MIX,
    };

    /// <summary>
    /// Each side has five option labels. Index 0 holds the base ability line, and indexes 1 to 4
    /// hold the item's m_OptionList entries at position i + 1, so an option list fits these arrays
    /// only when it has at most four entries.
    /// </summary>
    public UILabel[] m_UpGradeOption = new UILabel[5];
    public UILabel[] m_StuffOption = new UILabel[5];

    public UISprite m_UpGradeItem;
    public UILabel m_UpGradeItmeLevel;
    public UILabel m_UpGradeItmeName;
    public UILabel m_UpGradeItmeExp;
    public UILabel m_NextUpGradeItmeExp;

    public UISprite m_StuffItem;
    public UILabel m_StuffItmeLevel;
    public UILabel m_StuffItemName;
    public UILabel m_StuffItemExp;
    public UILabel m_StuffItemUpGradeExp;

    public UILabel m_UpGradeTitle;
    public UILabel m_StuffTitle;
    public UILabel m_StuffListTitle;

    public UILabel m_UpGradeGold;
    public UILabel m_MixGold;

    public GameObject m_StuffItemListObj;
    public UIGrid m_StuffItemList;

    /// <summary>
    /// These are the material slot objects, each with an InvenItemUI. SetItemList writes eligible
    /// inventory keys into them in order and gives key 0 to any slot left over.
    /// </summary>
    public List<GameObject> m_StuffSoltList = new List<GameObject>();

    /// <summary>
    /// Holds the inventory key of the item being enhanced. SetItemList also uses it to leave that
    /// item out of the material list, and SendUpGrade sends it with the material key.
    /// </summary>
    public long m_iUpGradeIndex = 0;
    /// <summary>
    /// Cached by SetUpgradeItem from InvenItemList. After each result SetExpFx calls SetUpgradeItem
    /// again, which reloads it.
    /// </summary>
    Protocol.item_info m_UpGradeItemInfo;

    public UIFilledSprite m_UpgradeExpBar;
    public GameObject m_UpgradeExpBarBg;
    public UIFilledSprite m_StuffExpBar;
    public GameObject m_StuffExpBarBg;
    /// <summary>
    /// A value of 0 means no material is selected. InitStuffItem resets it to 0, and SendUpGrade
    /// sends nothing while it is 0.
    /// </summary>
    public long m_StuffIndex = 0;
    Protocol.item_info m_StuffItemInfo;
    public UIFilledSprite m_ArrowBar;
    public GameObject m_ArrowBarBg;
    public GameObject m_PlusBarBg;

    public Transform m_FontFxPos;
    public Transform m_FontMixFxPos;

    public UILabel m_ItemSelectText;

    /// <summary>
    /// When this is true, SetExpFx plays the two pop effects after the banner and then sets it back
    /// to false, so each true value gives one playback.
    /// </summary>
    public bool m_bRankUpFx;

    public AudioClip m_LevelUp;

    public UILabel m_GuildLevelAddExpText;

    public GameObject m_ObjUpgrade;
    public GameObject m_ObjMix;
    public GameObject m_ObjBgEmptyMix;
    

    /// <summary>
    /// These hold the banner effect currently on screen at each anchor. They are destroyed in
    /// OnEnable, and FontFx is also destroyed before SetExpFx makes a new banner, so copies do not
    /// stack up under the anchors.
    /// </summary>
    GameObject FontFx = null;
    GameObject FontMixFx = null;

    [HideInInspector]
    public eSpiritMatchingType m_eSpiritMatchingType;

    /// <summary>
    /// Comparer for List.Sort on non-spirit targets. Type 3 entries come before all others, and
    /// among them a higher m_byReinforceLv comes first: levels 7 and 5 return -1, so level 7 is
    /// listed first. Two type 2 entries are ordered by accessory table m_iGradet, highest first.
    /// Every other pair returns 0, and because List.Sort is unstable those ties have no fixed
    /// order.
    /// </summary>
    public int SortItem(KeyValuePair<long, Protocol.item_info> a, KeyValuePair<long, Protocol.item_info> b)
    {
        if (a.Value.m_ItemType == 3 && b.Value.m_ItemType != 3)
            return -1;
        else if (a.Value.m_ItemType != 3 && b.Value.m_ItemType == 3)
            return 1;
        else if (a.Value.m_ItemType == 3 && b.Value.m_ItemType == 3)
        {
            if (a.Value.m_byReinforceLv > b.Value.m_byReinforceLv)
                return -1;
            else if (a.Value.m_byReinforceLv < b.Value.m_byReinforceLv)
                return 1;
        }
        else if (a.Value.m_ItemType == 2 && b.Value.m_ItemType == 2)
        {
            // Both keys are looked up in the accessory table, so this branch only works for type 2
            // entries whose m_RecKey exists in that table.
            if (TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)a.Value.m_RecKey].m_iGradet > TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)b.Value.m_RecKey].m_iGradet)
                return -1;
            else if (TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)a.Value.m_RecKey].m_iGradet < TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)b.Value.m_RecKey].m_iGradet)
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Comparer for spirit targets. Type 5 entries come first. Among them a higher spirit table
    /// m_iRate comes first, and on equal rate a higher m_iLevel comes first. For example, rates 3
    /// and 3 with levels 2 and 4 return 1, which puts the level 4 spirit ahead.
    /// </summary>
    public int SortItemSpirit(KeyValuePair<long, Protocol.item_info> a, KeyValuePair<long, Protocol.item_info> b)
    {
        if (a.Value.m_ItemType == 5 && b.Value.m_ItemType != 5)
            return -1;
        else if (a.Value.m_ItemType != 5 && b.Value.m_ItemType == 5)
            return 1;
        else if (a.Value.m_ItemType == 5 && b.Value.m_ItemType == 5) 
        {
            if (TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iRate > TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iRate)
                return -1;
            else if (TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iRate < TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iRate)
                return 1;

            // This is reached only when both rates are equal, so level is the second sort key.
            if (TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iLevel > TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iLevel)
                return -1;
            else if (TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iLevel < TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iLevel)
                return 1;
        }
        return 0;
    }

	// Use this for initialization
	void Awake () 
    {
        // Builds the slot rows before the first OnEnable. OnEnable calls this method again, and
        // that call does nothing when the row count already matches.
        InitStuffSlotList();
	}

    void Start()
    {
        // Loads the fixed list title and the "select a material" prompt from the string table
        // once, in Start, because they do not change with the target.
        m_StuffListTitle.text = TableManager.instance.GetString(79);
        m_ItemSelectText.text = TableManager.instance.GetString(80);
    }

    public void InitStuffSlotList()
    {
        // Compares whole rows of five using integer division. With 20 slots and InvenCount 23,
        // both sides give 4 and nothing is rebuilt. With InvenCount 25 the target becomes 5 rows,
        // so every slot is destroyed and all rows are made again from the prefab.
        if (m_StuffSoltList.Count / 5 != MyInfoMgr.instance.InvenCount / 5)
        {
            foreach (GameObject obj in m_StuffSoltList)
            {
                Object.DestroyObject(obj);
            }
            // The list is emptied right away because Object.DestroyObject only removes objects at
            // the end of the frame. The new rows add their slots to this same list.
            m_StuffSoltList.Clear();

            Object instantiatePrefab = Resources.Load("UI/InvenList");
            if (null != instantiatePrefab)
            {
                // The new rows are parented under the grid; each row's InvenItemList adds its five
                // slots to m_StuffSoltList on Awake. SetItemList indexes this list, so its capacity is
                // the list's count, not the grid's child count.
                for (int i = 0; i < MyInfoMgr.instance.InvenCount / 5; ++i)
                {
                    GameObject obj = Instantiate(instantiatePrefab) as GameObject;
                    obj.transform.parent = m_StuffItemList.transform;
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localRotation = Quaternion.identity;
                    obj.transform.localPosition = Vector3.zero;

                }
            }
            // Lays the grid children out again after the rows change. This also runs when the
            // prefab fails to load, and in that case the list stays empty and SetItemList fills
            // nothing.
            m_StuffItemList.Reposition();
        }
    }

    /// <summary>
    /// Returns the material side to the "nothing chosen" state. It shows the prompt, hides the icon
    /// and exp bar, and blanks every label. It does not touch m_ObjUpgrade or m_ObjMix, which
    /// SetUpgradeItem and SetStuffItem control.
    /// </summary>
    void InitStuffItem()
    {
        m_StuffIndex = 0;
        m_ItemSelectText.gameObject.SetActive(true);
        m_StuffItem.gameObject.SetActive(false);

        m_StuffExpBar.gameObject.SetActive(false);
        m_StuffExpBarBg.SetActive(false);

        m_StuffItmeLevel.text = string.Empty;
        m_StuffItemName.text = string.Empty;
        m_StuffItemExp.text = string.Empty;
        m_StuffItemUpGradeExp.text = string.Empty;
        m_GuildLevelAddExpText.text = string.Empty;
        for(int i = 0; i < 5; ++i)
        {
            m_StuffOption[i].text = string.Empty;
        }
    }

    public void SetStuffItem(GameObject SelectObj)
    {
        // The clicked slot's InvenItemUI holds the inventory key of the material. The key is kept
        // in m_StuffIndex for SendUpGrade, and its item_info is cached here for UpgradeBtn.
        m_StuffIndex = SelectObj.GetComponent<InvenItemUI>().m_ItemInfoKey;
        m_StuffItemInfo = MyInfoMgr.instance.InvenItemList[m_StuffIndex];

        for (int i = 0; i < 5; ++i)
        {
            m_StuffOption[i].text = string.Empty;
        }

        m_ItemSelectText.gameObject.SetActive(false);
        m_StuffItem.gameObject.SetActive(true);
        m_StuffExpBar.gameObject.SetActive(true);
        m_StuffExpBarBg.SetActive(true);
        // Both cost panels are hidden first, and each branch below turns on only the one it needs.
        // When the target has reached grade or level 10, neither panel comes back, so no cost is
        // shown.
        m_ObjUpgrade.SetActive(false);
        m_ObjMix.SetActive(false);

        // The material branch is picked by the material's type. SetItemList only lists materials
        // of the target's own type, so here the target is also looked up in the accessory table.
        if (m_StuffItemInfo.m_ItemType == 2)
        {
            AccessaryTable StuffTableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_StuffItemInfo.m_RecKey];
            AccessaryTable UpgradeTableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_UpGradeItemInfo.m_RecKey];

            // A target at grade 10 or above gets no exp or bonus text.
            if (10 <= UpgradeTableInfo.m_iGradet)
            {
                m_StuffItemUpGradeExp.text = string.Empty;
                m_GuildLevelAddExpText.text = string.Empty;
            }
            else
            {
                // A material at grade 9 or above has no progress bar of its own. Below 9, its exp
                // is measured against the AccEnchantTable row for its grade: 30 exp against an
                // m_iUpgradePoint of 120 gives a fill of 0.25 and the text "30 / 120".
                if (StuffTableInfo.m_iGradet >= 10 || StuffTableInfo.m_iGradet == 9)
                {
                    m_StuffExpBar.fillAmount = 0.0f;
                    m_StuffItemExp.text = string.Empty;
                }
                else
                {
                    AccEnchantTable accenchant = TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[StuffTableInfo.m_iGradet];

                    m_StuffExpBar.fillAmount = (float)m_StuffItemInfo.m_Exp / (float)accenchant.m_iUpgradePoint;

                    m_StuffItemExp.text = (m_StuffItemInfo.m_Exp).ToString() + " / " + (accenchant.m_iUpgradePoint).ToString();
                }

                m_ObjUpgrade.SetActive(true);

                AccEnchantTable Upaccenchant = TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[UpgradeTableInfo.m_iGradet];

                // Gets the gold cost from the target grade's row, at the column for the material
                // grade minus one. For example, a target at grade 3 with a material at grade 2
                // reads m_iCost[1] from row 3.
                m_UpGradeGold.text = Upaccenchant.m_iCost[(int)StuffTableInfo.m_iGradet - 1].ToString();

                // When the target is at 9 and the material is at 9 or above, no exp figure or
                // guild bonus is shown.
                if (UpgradeTableInfo.m_iGradet == 9 && StuffTableInfo.m_iGradet >= 9)
                {
                    m_StuffItemUpGradeExp.text = string.Empty;
                    m_GuildLevelAddExpText.text = string.Empty;
                }
                else
                {
                    // Materials with the same m_iEnchantLimit as the target give the full m_iGrade
                    // value. Any other material gives a third of it, using integer division, so
                    // 100 becomes 33.
                    if (StuffTableInfo.m_iEnchantLimit == UpgradeTableInfo.m_iEnchantLimit)
                        m_StuffItemUpGradeExp.text = Upaccenchant.m_iGrade[(int)StuffTableInfo.m_iGradet - 1].ToString();
                    else
                        m_StuffItemUpGradeExp.text = (Upaccenchant.m_iGrade[(int)StuffTableInfo.m_iGradet - 1] / 3).ToString();

                    // The guild bonus shows only when the player has a guild above level 0, their
                    // rank is not eGuildMember_4, and the guild table has a row for that level.
                    // The bonus is shown as "+N%" from m_iAccEnchantExp, and a value of 0 or less
                    // clears the label.
                    if (null != MyInfoMgr.instance.m_GuildInfo && 0 < MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel && (int)Protocol.eGuildMember.eGuildMember_4 != MyInfoMgr.instance.GuildMemberRank)
                    {
                        if (TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel))
                        {
                            GuildTable EnchantTable = TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
                            if (0 < EnchantTable.m_iAccEnchantExp)
                            {
                                m_GuildLevelAddExpText.text = "+" + EnchantTable.m_iAccEnchantExp.ToString() + "%";
                            }
                            else
                            {
                                m_GuildLevelAddExpText.text = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        m_GuildLevelAddExpText.text = string.Empty;
                    }
                }
            }

            m_StuffItem.spriteName = StuffTableInfo.m_strIcon;
            // An accessory whose table m_iItemType is 8 shows only its name, with no level,
            // ability or option lines.
            if (StuffTableInfo.m_iItemType == 8)
            {
                m_StuffItmeLevel.text = string.Empty;
                m_StuffItemName.text = StuffTableInfo.m_strName;
            }
            else
            {
                m_StuffItmeLevel.text = "+" + StuffTableInfo.m_iGradet.ToString();
                m_StuffItemName.text = StuffTableInfo.m_strName + "(" + StuffTableInfo.m_iGradet.ToString() + TableManager.instance.GetString(52) + ")";

                if (StuffTableInfo.m_iAbility[0] > 0)
                {
                    m_StuffOption[0].text = TableManager.instance.GetString(60) + " " + StuffTableInfo.m_iAbility[0].ToString() + " " + TableManager.instance.GetString(59);
                }
                else if (StuffTableInfo.m_iAbility[1] > 0)
                {
                    m_StuffOption[0].text = TableManager.instance.GetString(57) + " " + StuffTableInfo.m_iAbility[1].ToString() + " " + TableManager.instance.GetString(70);
                }
                else if (StuffTableInfo.m_iAbility[2] > 0)
                {
                    m_StuffOption[0].text = TableManager.instance.GetString(58) + " " + StuffTableInfo.m_iAbility[2].ToString() + " " + TableManager.instance.GetString(70);
                }
                // Only entries with an m_Option above 0 are written, to label i + 1. m_iStep
                // starts at 1, which is why the m_fStep lookup subtracts one.
                for (int i = 0; i < m_StuffItemInfo.m_OptionList.Count; ++i)
                {
                    if (m_StuffItemInfo.m_OptionList[i].m_Option > 0)
                    {
                        OptionTable OptionInfo = TableManager.instance.m_OptionTable.m_OptionTable[(int)m_StuffItemInfo.m_OptionList[i].m_Option];
                        m_StuffOption[i + 1].text = OptionInfo.m_strName + " " + OptionInfo.m_fStep[m_StuffItemInfo.m_OptionList[i].m_iStep - 1].ToString() + OptionInfo.m_Label;
                    }
                }
            }
        }
        else if (m_StuffItemInfo.m_ItemType == 3)
        {
            // Cubic items keep their level in item_info.m_byReinforceLv, not in the table row, so
            // all level checks below read the inventory record.
            CubicTable StuffTableInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_StuffItemInfo.m_RecKey];

            if (10 <= m_UpGradeItemInfo.m_byReinforceLv)
            {
                m_StuffItemUpGradeExp.text = string.Empty;
                m_GuildLevelAddExpText.text = string.Empty;
            }
            else
            {
                m_ObjUpgrade.SetActive(true);

                // The same rule as for accessories applies: a material at level 9 or above has no
                // bar. Otherwise exp is measured against the CubicEnchantTable row for the
                // material's level.
                if (m_StuffItemInfo.m_byReinforceLv >= 10 || m_StuffItemInfo.m_byReinforceLv == 9)
                {
                    m_StuffExpBar.fillAmount = 0.0f;
                    m_StuffItemExp.text = string.Empty;
                }
                else
                {
                    m_StuffExpBar.fillAmount = (float)m_StuffItemInfo.m_Exp / (float)(TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_StuffItemInfo.m_byReinforceLv].m_iUpgradePoint);
                    m_StuffItemExp.text = (m_StuffItemInfo.m_Exp).ToString() + " / " + (TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_StuffItemInfo.m_byReinforceLv].m_iUpgradePoint).ToString();
                }

                if (m_UpGradeItemInfo.m_byReinforceLv == 9 && m_StuffItemInfo.m_byReinforceLv >= 9)
                {
                    m_StuffItemUpGradeExp.text = string.Empty;
                    m_GuildLevelAddExpText.text = string.Empty;
                }
                else
                {
                    // A material with the same m_RecKey as the target gives the full m_iGrade
                    // value. Any other material gives a part of it using integer division by 11,
                    // so 110 becomes 10.
                    if (m_StuffItemInfo.m_RecKey == m_UpGradeItemInfo.m_RecKey)
                        m_StuffItemUpGradeExp.text = (TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iGrade[(int)m_StuffItemInfo.m_byReinforceLv - 1]).ToString();
                    else
                        m_StuffItemUpGradeExp.text = (TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iGrade[(int)m_StuffItemInfo.m_byReinforceLv - 1] / 11).ToString();

                    // This uses the same guild check as the accessory branch, including its
                    // m_iAccEnchantExp column.
                    if (null != MyInfoMgr.instance.m_GuildInfo && 0 < MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel && (int)Protocol.eGuildMember.eGuildMember_4 != MyInfoMgr.instance.GuildMemberRank)
                    {
                        if (TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel))
                        {
                            GuildTable EnchantTable = TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
                            if (0 < EnchantTable.m_iAccEnchantExp)
                            {
                                m_GuildLevelAddExpText.text = "+" + EnchantTable.m_iAccEnchantExp.ToString() + "%";
                            }
                            else
                            {
                                m_GuildLevelAddExpText.text = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        m_GuildLevelAddExpText.text = string.Empty;
                    }
                }

                // Gets the gold cost from the target level's row, at the column for the material
                // level minus one.
                m_UpGradeGold.text = TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iCost[(int)m_StuffItemInfo.m_byReinforceLv - 1].ToString();
            }


            m_StuffItem.spriteName = StuffTableInfo.m_strIcon;
            if (StuffTableInfo.m_iItemType == 9)
            {
                m_StuffItmeLevel.text = string.Empty;
                m_StuffItemName.text = StuffTableInfo.m_strName;
            }
            else
            {
                m_StuffItmeLevel.text = "+" + m_StuffItemInfo.m_byReinforceLv.ToString();
                m_StuffItemName.text = StuffTableInfo.m_strName + "(" + m_StuffItemInfo.m_byReinforceLv.ToString() + TableManager.instance.GetString(52) + ")";
                m_StuffOption[0].text = StuffTableInfo.m_strLabel + " " + TableManager.instance.m_OptionTable.m_OptionTable[1].m_strName + " " + TableManager.instance.m_OptionTable.m_OptionTable[1].m_fStep[m_StuffItemInfo.m_byReinforceLv - 1].ToString() + TableManager.instance.m_OptionTable.m_OptionTable[1].m_Label;
            }
        }
        else if (m_StuffItemInfo.m_ItemType == 5)
        {
            SpiritTable UpgradeTableInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_UpGradeItemInfo.m_RecKey];
            SpiritTable StuffTableInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_StuffItemInfo.m_RecKey];

            // In mix mode the material gives no exp. The cost is the target's m_iMixCost, and the
            // mix panel is shown in place of the upgrade panel.
            if (eSpiritMatchingType.eSMT_MIX == m_eSpiritMatchingType)
            {
                m_StuffItemUpGradeExp.text = string.Empty;
                m_MixGold.text = UpgradeTableInfo.m_iMixCost.ToString();
                m_GuildLevelAddExpText.text = string.Empty;

                m_StuffExpBar.fillAmount = 0.0f;
                m_StuffItemExp.text = string.Empty;

                m_ObjMix.SetActive(true);
            }
            else if (eSpiritMatchingType.eSMT_UPGRADE == m_eSpiritMatchingType)
            {
                // A material whose m_iMaxExp is 0 cannot show progress, so its bar and exp label
                // are hidden. This also keeps the division on the next line from using a zero
                // m_iMaxExp.
                if (StuffTableInfo.m_iMaxExp == 0)
                {
                    m_StuffExpBar.gameObject.SetActive(false);
                    m_StuffItemExp.gameObject.SetActive(false);
                }
                else
                {
                    m_StuffExpBar.fillAmount = (float)m_StuffItemInfo.m_Exp / (float)StuffTableInfo.m_iMaxExp;
                    m_StuffItemExp.text = (m_StuffItemInfo.m_Exp).ToString() + " / " + (StuffTableInfo.m_iMaxExp).ToString();
                }
                // In upgrade mode the exp gain is the material's m_iMaterialExp, and the gold cost
                // is the target's m_iReinforceCost.
                m_StuffItemUpGradeExp.text = (StuffTableInfo.m_iMaterialExp).ToString();

                m_UpGradeGold.text = (UpgradeTableInfo.m_iReinforceCost).ToString();
                m_GuildLevelAddExpText.text = string.Empty;

                m_ObjUpgrade.SetActive(true);
            }

            m_StuffItem.spriteName = StuffTableInfo.m_strIcon;
            m_StuffItmeLevel.text = "+" + StuffTableInfo.m_iLevel.ToString();
            m_StuffItemName.text = StuffTableInfo.m_strName;

            if (0 < StuffTableInfo.m_fHandPower)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(430).Replace("%n", StuffTableInfo.m_fHandPower.ToString());
            }
            else if (0 < StuffTableInfo.m_fFootPower)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(431).Replace("%n", StuffTableInfo.m_fFootPower.ToString());
            }
            else if (0 < StuffTableInfo.m_fVital)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(432).Replace("%n", StuffTableInfo.m_fVital.ToString());
            }
            else if (0 < StuffTableInfo.m_fSp)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(433).Replace("%n", StuffTableInfo.m_fSp.ToString());
            }
            else if (0 < StuffTableInfo.m_fChallengeScore)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(434).Replace("%n", StuffTableInfo.m_fChallengeScore.ToString());
            }
            else if (0 < StuffTableInfo.m_fChallengeGold)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(435).Replace("%n", StuffTableInfo.m_fChallengeGold.ToString());
            }
            else if (0 < StuffTableInfo.m_fTimeScore)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(436).Replace("%n", StuffTableInfo.m_fTimeScore.ToString());
            }
            else if (0 < StuffTableInfo.m_fTimeGold)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(437).Replace("%n", StuffTableInfo.m_fTimeGold.ToString());
            }
            else if (0 < StuffTableInfo.m_fPotion)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(438).Replace("%n", StuffTableInfo.m_fPotion.ToString());
            }
            else if (0 < StuffTableInfo.m_fDamageDrop)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(439).Replace("%n", StuffTableInfo.m_fDamageDrop.ToString());
            }
            else if (0 < StuffTableInfo.m_fWorldScore)
            {
                m_StuffOption[0].text = TableManager.instance.GetString(440).Replace("%n", StuffTableInfo.m_fWorldScore.ToString());
            }
        }
    }

    public void SetUpgradeItem(long ItemInfoKey)
    {
        // Resets the mode to eSMT_NONE, hides both cost panels and both bar backgrounds, and
        // clears the option labels. The branch for the item type then sets the mode and shows
        // either the arrow background for upgrade or the plus background for mix. An item of any
        // other type leaves everything hidden.
        m_iUpGradeIndex = ItemInfoKey;
        m_UpGradeItemInfo = MyInfoMgr.instance.InvenItemList[m_iUpGradeIndex];
        m_eSpiritMatchingType = eSpiritMatchingType.eSMT_NONE;

        m_ObjUpgrade.SetActive(false);
        m_ObjMix.SetActive(false);

        m_ArrowBarBg.SetActive(false);
        m_PlusBarBg.SetActive(false);

        for (int i = 0; i < 5; ++i)
        {
            m_UpGradeOption[i].text = string.Empty;
        }
 
        if (m_UpGradeItemInfo.m_ItemType == 2)
        {
            m_eSpiritMatchingType = eSpiritMatchingType.eSMT_UPGRADE;

            AccessaryTable accessaryInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_UpGradeItemInfo.m_RecKey];

            m_UpGradeItem.spriteName = accessaryInfo.m_strIcon;

            if (accessaryInfo.m_iItemType == 8)
            {
                m_UpGradeItmeName.text = accessaryInfo.m_strName;
                m_UpGradeItmeLevel.text = string.Empty;
            }
            else
            {
                m_UpGradeItmeName.text = accessaryInfo.m_strName + "(" + accessaryInfo.m_iGradet.ToString() + TableManager.instance.GetString(52) + ")";
                m_UpGradeItmeLevel.text = "+" + accessaryInfo.m_iGradet.ToString();
            }

            // Grade 10 shows no exp and no next-level text. Any other grade from 9 up shows string
            // 423 in place of a requirement. Below 9, with grade 4, 50 exp and an m_iUpgradePoint
            // of 200, the bar fills to 0.25, reads "50 / 200", and the next-level line starts with
            // "5".
            if (10 == accessaryInfo.m_iGradet)
            {
                m_UpgradeExpBar.fillAmount = 0.0f;
                m_UpGradeItmeExp.text = string.Empty;
                m_NextUpGradeItmeExp.text = string.Empty;
            }
            else if (accessaryInfo.m_iGradet >= 9)
            {
                m_UpgradeExpBar.fillAmount = 0.0f;
                m_UpGradeItmeExp.text = string.Empty;
                m_NextUpGradeItmeExp.text = TableManager.instance.GetString(423);
            }
            else
            {
                m_UpgradeExpBar.fillAmount = (float)m_UpGradeItemInfo.m_Exp / (float)(TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[accessaryInfo.m_iGradet].m_iUpgradePoint);
                m_UpGradeItmeExp.text = (m_UpGradeItemInfo.m_Exp).ToString() + " / " + (TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[accessaryInfo.m_iGradet].m_iUpgradePoint).ToString();
                m_NextUpGradeItmeExp.text = (accessaryInfo.m_iGradet + 1).ToString() + TableManager.instance.GetString(81) + (TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[accessaryInfo.m_iGradet].m_iUpgradePoint).ToString();
            }

            // Uses the same first-positive-ability rule as the material side, so both sides list
            // their abilities the same way.
            if (accessaryInfo.m_iAbility[0] > 0)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(60) + " " + accessaryInfo.m_iAbility[0].ToString() + " " + TableManager.instance.GetString(59);
            }
            else if (accessaryInfo.m_iAbility[1] > 0)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(57) + " " + accessaryInfo.m_iAbility[1].ToString() + " " + TableManager.instance.GetString(70);
            }
            else if (accessaryInfo.m_iAbility[2] > 0)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(58) + " " + accessaryInfo.m_iAbility[2].ToString() + " " + TableManager.instance.GetString(70);
            }

            // Uses the same rule as the material side: option i goes to label i + 1, and m_iStep
            // starts at 1.
            for (int i = 0; i < m_UpGradeItemInfo.m_OptionList.Count; ++i)
            {
                if (m_UpGradeItemInfo.m_OptionList[i].m_Option > 0)
                {
                    m_UpGradeOption[i + 1].text = TableManager.instance.m_OptionTable.m_OptionTable[(int)m_UpGradeItemInfo.m_OptionList[i].m_Option].m_strName + " " + TableManager.instance.m_OptionTable.m_OptionTable[(int)m_UpGradeItemInfo.m_OptionList[i].m_Option].m_fStep[m_UpGradeItemInfo.m_OptionList[i].m_iStep - 1].ToString() + TableManager.instance.m_OptionTable.m_OptionTable[(int)m_UpGradeItemInfo.m_OptionList[i].m_Option].m_Label;
                }
            }

            m_UpGradeTitle.text = TableManager.instance.GetString(77);
            m_StuffTitle.text = TableManager.instance.GetString(78);

            m_ArrowBarBg.SetActive(true);
        }
        else if (m_UpGradeItemInfo.m_ItemType == 3)
        {
            m_eSpiritMatchingType = eSpiritMatchingType.eSMT_UPGRADE;

            CubicTable CubicInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_UpGradeItemInfo.m_RecKey];

            // Cubic targets follow the same steps as accessories but read their level from
            // m_byReinforceLv, and use string 424 at level 9.
            if (10 == m_UpGradeItemInfo.m_byReinforceLv)
            {
                m_UpgradeExpBar.fillAmount = 0.0f;
                m_UpGradeItmeExp.text = string.Empty;
                m_NextUpGradeItmeExp.text = string.Empty;
            }
            else if (m_UpGradeItemInfo.m_byReinforceLv >= 9)
            {
                m_UpgradeExpBar.fillAmount = 0.0f;
                m_UpGradeItmeExp.text = string.Empty;
                m_NextUpGradeItmeExp.text = TableManager.instance.GetString(424);
            }
            else
            {
                m_UpgradeExpBar.fillAmount = (float)m_UpGradeItemInfo.m_Exp / (float)(TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iUpgradePoint);
                m_UpGradeItmeExp.text = (m_UpGradeItemInfo.m_Exp).ToString() + " / " + (TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iUpgradePoint).ToString();
                m_NextUpGradeItmeExp.text = (m_UpGradeItemInfo.m_byReinforceLv + 1).ToString() + TableManager.instance.GetString(81) + (TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_UpGradeItemInfo.m_byReinforceLv].m_iUpgradePoint).ToString();
            }

            m_UpGradeItem.spriteName = CubicInfo.m_strIcon;
            m_UpGradeItmeLevel.text = "+" + m_UpGradeItemInfo.m_byReinforceLv.ToString();
            m_UpGradeItmeName.text = CubicInfo.m_strName + "(" + m_UpGradeItemInfo.m_byReinforceLv.ToString() + TableManager.instance.GetString(52) + ")";
            // The level is used as an index after subtracting one, so this line expects the target
            // to be at level 1 or above.
            m_UpGradeOption[0].text = CubicInfo.m_strLabel + " " + TableManager.instance.m_OptionTable.m_OptionTable[1].m_strName + " " + TableManager.instance.m_OptionTable.m_OptionTable[1].m_fStep[m_UpGradeItemInfo.m_byReinforceLv - 1].ToString() + TableManager.instance.m_OptionTable.m_OptionTable[1].m_Label;

            m_UpGradeTitle.text = TableManager.instance.GetString(77);
            m_StuffTitle.text = TableManager.instance.GetString(78);

            m_ArrowBarBg.SetActive(true);
        }
        else if (m_UpGradeItemInfo.m_ItemType == 5)
        {
            SpiritTable spiritInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_UpGradeItemInfo.m_RecKey];

            // The two tests cover every case, so a spirit target always ends up in mix or upgrade
            // mode, never eSMT_NONE.
            if (0 == spiritInfo.m_iMaxExp)
            {
                m_eSpiritMatchingType = eSpiritMatchingType.eSMT_MIX;
                m_PlusBarBg.SetActive(true);
            }
            else if (0 != spiritInfo.m_iMaxExp)
            {
                m_eSpiritMatchingType = eSpiritMatchingType.eSMT_UPGRADE;
                m_ArrowBarBg.SetActive(true);
            }

            m_UpGradeItem.spriteName = spiritInfo.m_strIcon;
            m_UpGradeItmeName.text = spiritInfo.m_strName;
            m_UpGradeItmeLevel.text = "+" + spiritInfo.m_iLevel.ToString();

            if (eSpiritMatchingType.eSMT_MIX == m_eSpiritMatchingType)
            {
                m_NextUpGradeItmeExp.text = string.Empty;

                m_UpgradeExpBar.fillAmount = 0.0f;
                m_UpGradeItmeExp.text = string.Empty;

                // A mix target shows no exp, and both side titles use string 1045.
                m_UpGradeTitle.text = TableManager.instance.GetString(1045);
                m_StuffTitle.text = TableManager.instance.GetString(1045);
            }
            else if (eSpiritMatchingType.eSMT_UPGRADE == m_eSpiritMatchingType)
            {
                // An upgrade spirit shows its current exp against m_iMaxExp and labels the next
                // level as m_iLevel + 1.
                m_NextUpGradeItmeExp.text = (spiritInfo.m_iLevel + 1).ToString() + TableManager.instance.GetString(81) + (spiritInfo.m_iMaxExp).ToString();

                m_UpgradeExpBar.fillAmount = (float)m_UpGradeItemInfo.m_Exp / (float)spiritInfo.m_iMaxExp;
                m_UpGradeItmeExp.text = (m_UpGradeItemInfo.m_Exp).ToString() + " / " + (spiritInfo.m_iMaxExp).ToString();

                m_UpGradeTitle.text = TableManager.instance.GetString(77);
                m_StuffTitle.text = TableManager.instance.GetString(78);
            }

            
            if (0 < spiritInfo.m_fHandPower)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(430).Replace("%n", spiritInfo.m_fHandPower.ToString());
            }
            else if (0 < spiritInfo.m_fFootPower)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(431).Replace("%n", spiritInfo.m_fFootPower.ToString());
            }
            else if (0 < spiritInfo.m_fVital)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(432).Replace("%n", spiritInfo.m_fVital.ToString());
            }
            else if (0 < spiritInfo.m_fSp)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(433).Replace("%n", spiritInfo.m_fSp.ToString());
            }
            else if (0 < spiritInfo.m_fChallengeScore)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(434).Replace("%n", spiritInfo.m_fChallengeScore.ToString());
            }
            else if (0 < spiritInfo.m_fChallengeGold)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(435).Replace("%n", spiritInfo.m_fChallengeGold.ToString());
            }
            else if (0 < spiritInfo.m_fTimeScore)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(436).Replace("%n", spiritInfo.m_fTimeScore.ToString());
            }
            else if (0 < spiritInfo.m_fTimeGold)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(437).Replace("%n", spiritInfo.m_fTimeGold.ToString());
            }
            else if (0 < spiritInfo.m_fPotion)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(438).Replace("%n", spiritInfo.m_fPotion.ToString());
            }
            else if (0 < spiritInfo.m_fDamageDrop)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(439).Replace("%n", spiritInfo.m_fDamageDrop.ToString());
            }
            else if (0 < spiritInfo.m_fWorldScore)
            {
                m_UpGradeOption[0].text = TableManager.instance.GetString(440).Replace("%n", spiritInfo.m_fWorldScore.ToString());
            }
        }
    }
    
    IEnumerator SetItemList()
    {
        // Waits one frame, so the list is filled after the OnEnable or SetExpFx call that started
        // this coroutine has finished.
        yield return null;

        // Takes the character index from the character inventory panel, and uses the current
        // character when it is 0. Materials pass only when their m_iChaLimits is 0 or equal to
        // this index.
        int iIndex = LobbyMgr.instance.m_PanelList[(int)PanelClassList.ChInven].GetComponent<ChInvenInfo>().m_iIndex;
        if (iIndex == 0)
        {
            iIndex = MyInfoMgr.instance.CurrCharacter;
        }

        int iCount = 0;

        // Copies the inventory into a list so it can be sorted without changing InvenItemList. The
        // comparer is picked by target type: spirits use SortItemSpirit and all other types use
        // SortItem.
        List<KeyValuePair<long, Protocol.item_info>> listSort = MyInfoMgr.instance.InvenItemList.ToList();

        if (m_UpGradeItemInfo.m_ItemType != 5)
            listSort.Sort(SortItem);
        else
            listSort.Sort(SortItemSpirit);

        // Skips every entry of a different type from the target, every equipped entry
        // (m_EquipRecKey above 0), and the target itself. The loop stops once every slot is
        // filled.
        foreach (KeyValuePair<long, Protocol.item_info> InvenItem in listSort)
        {
            if (iCount >= m_StuffSoltList.Count)
                break;
            if (m_UpGradeItemInfo.m_ItemType != 5 && InvenItem.Value.m_ItemType == 5)
            {
                continue;
            }

            if (m_UpGradeItemInfo.m_ItemType == 5 && InvenItem.Value.m_ItemType != 5)
            {
                continue;
            }

            if (InvenItem.Value.m_EquipRecKey > 0)
            {
                continue;
            }

			if(InvenItem.Value.m_ItemDBKey == m_iUpGradeIndex)
			{
				continue;
			}

            if (m_UpGradeItemInfo.m_ItemType != InvenItem.Value.m_ItemType)
            {
                continue;
            }

            if (InvenItem.Value.m_ItemType == 2)
            {
                AccessaryTable UpgradeItemInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_UpGradeItemInfo.m_RecKey];

                // A grade 10 target accepts no material, so every slot ends up blank.
                if (10 == UpgradeItemInfo.m_iGradet)
                {
                    continue;
                }

                AccessaryTable InvenItemInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey];

                // A grade 9 target accepts only materials at grade 9 or above, and never an
                // m_iItemType 8 accessory.
                if (9 == UpgradeItemInfo.m_iGradet)
                {
                    if (InvenItemInfo.m_iGradet < 9)
                    {
                        continue;
                    }
                    if (InvenItemInfo.m_iItemType == 8)
                    {
                        continue;
                    }
                }

                if (0 == InvenItemInfo.m_iChaLimits || InvenItemInfo.m_iChaLimits == iIndex)
                {
                    // An m_iItemType 8 accessory can be used on any accessory target. Any other
                    // accessory must have the same m_iItemType as the target.
                    if (InvenItemInfo.m_iItemType == 8 || UpgradeItemInfo.m_iItemType == InvenItemInfo.m_iItemType)
                    {
                        // Listing stops once iCount reaches m_StuffSoltList.Count, so items
                        // beyond the slots are not shown.
                        m_StuffSoltList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
                        ++iCount;
                    }
                }
            }
            else if (InvenItem.Value.m_ItemType == 3)
            {
                // The cubic rules match the accessory ones: level 10 accepts nothing, and level 9
                // accepts only materials at level 9 or above whose table m_iItemType is not 9.
                if (10 == m_UpGradeItemInfo.m_byReinforceLv)
                {
                    continue;
                }

                if (9 == m_UpGradeItemInfo.m_byReinforceLv)
                {
                    if (InvenItem.Value.m_byReinforceLv < 9)
                    {
                        continue;
                    }

                    CubicTable InvenItemInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey];

                    if (InvenItemInfo.m_iItemType == 9)
                    {
                        continue;
                    }
                }

                // The cubic table's m_iChaLimits follows the same rule as accessories: 0 means any
                // character.
                if (0 == TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits || TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex)
                {
                    m_StuffSoltList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
                    ++iCount;
                }
            }
            else if (InvenItem.Value.m_ItemType == 5)
            {
                SpiritTable UpgradeItemInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_UpGradeItemInfo.m_RecKey];
                SpiritTable InvenItemInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)InvenItem.Value.m_RecKey];

                // In mix mode a spirit material must have an m_iMaxExp of 0 and the same m_iRate
                // as the target. In upgrade mode any spirit that passed the checks above is
                // accepted.
                if (eSpiritMatchingType.eSMT_MIX == m_eSpiritMatchingType)
                {
                    if (0 != InvenItemInfo.m_iMaxExp || UpgradeItemInfo.m_iRate != InvenItemInfo.m_iRate)
                    {
                        continue;
                    }
                }

                if (InvenItem.Value.m_EquipRecKey == 1000)
                {
                    continue;
                }

                m_StuffSoltList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
                ++iCount;
            }
        }

        // Writes key 0 into every slot left over, so entries from an earlier fill do not stay on
        // screen.
        while (iCount < m_StuffSoltList.Count)
        {
            m_StuffSoltList[iCount].GetComponent<InvenItemUI>().SetItemInfo(0);
            ++iCount;
        }

        // Scrolls the draggable list back to its starting position for the new contents.
        m_StuffItemListObj.GetComponent<UIDraggablePanel>().ResetPosition();

        StopCoroutine("SetItemList");
    }

    void OnEnable()
    {
        // Removes any effect left from the last time the panel was open before the new target is
        // shown.
        m_FontFxPos.gameObject.SetActive(false);

        if (null != FontFx)
        {
            FontFx.transform.parent = null;
            Object.DestroyObject(FontFx);
            FontFx = null;
        }

        m_FontMixFxPos.gameObject.SetActive(false);

        if (null != FontMixFx)
        {
            FontMixFx.transform.parent = null;
            Object.DestroyObject(FontMixFx);
            FontMixFx = null;
        }

        // Takes the target from the item shop panel's selected inventory object. SetUpgradeItem
        // must run before SetItemList, because the coroutine reads m_UpGradeItemInfo and
        // m_eSpiritMatchingType.
        SetUpgradeItem(LobbyMgr.instance.m_PanelList[(int)PanelClassList.Item].GetComponent<ItemShopPanel>().m_InvenSelectObj.GetComponent<InvenItemUI>().m_ItemInfoKey);

        InitStuffItem();
        InitStuffSlotList();

        // Starts the coroutine by name, which is the form the coroutine's own
        // StopCoroutine("SetItemList") call works on.
        StartCoroutine("SetItemList");
    }

    public void CloseUpGradePanel()
    {
        // The panel cannot be closed while m_bLoading is set, and SetExpFx clears that flag when
        // the result has finished playing.
        if (MyInfoMgr.instance.m_bLoading)
            return;

        gameObject.SetActive(false);
    }

    public void UpgradeBtn()
    {
        if (MyInfoMgr.instance.m_bLoading)
            return;

        // Asks for confirmation (message 525) when a material at grade or level 9 or above, other
        // than type 8 or 9, is used on a target below 9. For example, a grade 5 target with a
        // grade 9 material opens the dialog, which names SendUpGrade as the method to call on this
        // object. All other cases, including spirits, send at once.
        if (m_UpGradeItemInfo.m_ItemType == 2)
        {
            AccessaryTable UpgradeTableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_UpGradeItemInfo.m_RecKey];
            AccessaryTable StuffTableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_StuffItemInfo.m_RecKey];
            
            if (StuffTableInfo.m_iItemType != 8 && UpgradeTableInfo.m_iGradet < 9 && StuffTableInfo.m_iGradet >= 9)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 525, gameObject, "SendUpGrade");
            }
            else
            {
                SendUpGrade();
            }
        }
        else if (m_UpGradeItemInfo.m_ItemType == 3)
        {
            CubicTable StuffTableInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_StuffItemInfo.m_RecKey];

            if (StuffTableInfo.m_iItemType != 9 && m_UpGradeItemInfo.m_byReinforceLv < 9 && m_StuffItemInfo.m_byReinforceLv >= 9)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 525, gameObject, "SendUpGrade");
            }
            else
            {
                SendUpGrade();
            }
        }
        else if (m_UpGradeItemInfo.m_ItemType == 5)
        {
            SendUpGrade();
        }
    }

    public void SendUpGrade()
    {
        // Sends nothing until a material has been chosen, since InitStuffItem resets m_StuffIndex
        // to 0.
        if (m_StuffIndex == 0)
            return;

        SendPacket.instance.RequestEnchantItem(m_iUpGradeIndex, m_StuffIndex);
    }

    /// <summary>
    /// Starts SetExpFx. The luckyreckey value picks the result banner: 0 is the level-up banner,
    /// skipped in mix mode; 1 to 5 are graded banners, each with its own sound; 6 is the complete
    /// banner at the mix anchor.
    /// </summary>
    public void SetEventFx(short luckyreckey)
    {
        StartCoroutine(SetExpFx(luckyreckey));
    }

    IEnumerator SetExpFx(short luckyreckey)
    {
        // Outside mix mode, the arrow bar fills in 20 steps of 0.05 up to 1.0. Each step waits at
        // least 0.01 seconds, so the fill takes at least 0.2 seconds, and never less than 20
        // frames.
        if (m_eSpiritMatchingType != eSpiritMatchingType.eSMT_MIX)
        {
            int i = 1;
            while (i <= 20)
            {
                m_ArrowBar.fillAmount = (float)(i * 0.05f);
                yield return new WaitForSeconds(0.01f);
                ++i;
            }
        }

        bool bFx = true;

        // No banner plays when the cached target is an accessory above grade 9 or a cubic item
        // above level 9. Spirit targets always get a banner.
        if (m_UpGradeItemInfo.m_ItemType == 2)
        {
            AccessaryTable UpgradeTableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_UpGradeItemInfo.m_RecKey];

            if (UpgradeTableInfo.m_iGradet > 9)
                bFx = false;
        }
        else if (m_UpGradeItemInfo.m_ItemType == 3)
        {
            if (m_UpGradeItemInfo.m_byReinforceLv > 9)
                bFx = false;
        }

        if (bFx)
        {
            // The old FontFx is removed before a new one is made. OnEnable is the only place that
            // removes FontMixFx.
            m_FontFxPos.gameObject.SetActive(false);

            if (null != FontFx)
            {
                FontFx.transform.parent = null;
                Object.DestroyObject(FontFx);
                FontFx = null;
            }

            switch (luckyreckey)
            {
                case 0:
                    if (m_eSpiritMatchingType != eSpiritMatchingType.eSMT_MIX)
                    {
                        FontFx = Instantiate(Resources.Load("UI/Effect_font_levelup")) as GameObject;
                        FontFx.transform.parent = m_FontFxPos;
                        FontFx.transform.localPosition = Vector3.zero;
                        m_FontFxPos.gameObject.SetActive(true);
                    }
                    break;
                case 1:
                    FontFx = Instantiate(Resources.Load("UI/Fx_Font_Good")) as GameObject;
                    FontFx.transform.parent = m_FontFxPos;
                    FontFx.transform.localPosition = Vector3.zero;
                    m_FontFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(Resources.Load("Sound/good") as AudioClip);
                    break;
                case 2:
                    FontFx = Instantiate(Resources.Load("UI/Fx_Font_Nice")) as GameObject;
                    FontFx.transform.parent = m_FontFxPos;
                    FontFx.transform.localPosition = Vector3.zero;
                    m_FontFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(Resources.Load("Sound/nice") as AudioClip);
                    break;
                case 3:
                    FontFx = Instantiate(Resources.Load("UI/Fx_Font_Cool")) as GameObject;
                    FontFx.transform.parent = m_FontFxPos;
                    FontFx.transform.localPosition = Vector3.zero;
                    m_FontFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(Resources.Load("Sound/cool") as AudioClip);
                    break;
                case 4:
                    FontFx = Instantiate(Resources.Load("UI/Fx_Font_Excellent")) as GameObject;
                    FontFx.transform.parent = m_FontFxPos;
                    FontFx.transform.localPosition = Vector3.zero;
                    m_FontFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(Resources.Load("Sound/excellent") as AudioClip);
                    break;
                case 5:
                    FontFx = Instantiate(Resources.Load("UI/Fx_Font_perfect")) as GameObject;
                    FontFx.transform.parent = m_FontFxPos;
                    FontFx.transform.localPosition = Vector3.zero;
                    m_FontFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(Resources.Load("Sound/perfect") as AudioClip);
                    break;
                case 6:
                    FontMixFx = Instantiate(Resources.Load("UI/Effect_font_complete")) as GameObject;
                    FontMixFx.transform.parent = m_FontMixFxPos;
                    FontMixFx.transform.localPosition = Vector3.zero;
                    m_FontMixFxPos.gameObject.SetActive(true);
                    NGUITools.PlaySound(m_LevelUp);
                    break;
            }


            // Keeps the banner on screen for half a second before the rank-up effects and the
            // reset.
            yield return new WaitForSeconds(0.5f);
        }

        if (m_bRankUpFx)
        {
            m_bRankUpFx = false;

            if (m_eSpiritMatchingType != eSpiritMatchingType.eSMT_MIX)
            {
                m_FontFxPos.gameObject.SetActive(true);

                // Two pop effects play 0.1 seconds apart. FontFx ends up holding the second one,
                // so that is the instance the next cleanup removes.
                FontFx = Instantiate(Resources.Load("UI/Fx_pop")) as GameObject;
                FontFx.transform.parent = m_FontFxPos;
                FontFx.transform.localPosition = Vector3.zero;
                FontFx.transform.localScale = Vector3.one * 1.5f;

                NGUITools.PlaySound(m_LevelUp);

                yield return new WaitForSeconds(0.1f);

                m_FontFxPos.gameObject.SetActive(true);

                FontFx = Instantiate(Resources.Load("UI/Fx_pop01")) as GameObject;
                FontFx.transform.parent = m_FontFxPos;
                FontFx.transform.localPosition = Vector3.zero;
                FontFx.transform.localScale = Vector3.one;
            }
        }

        // Clears the used material and resets the arrow. m_bLoading is then cleared so that
        // closing the panel and upgrading work again.
        InitStuffItem();
        m_ArrowBar.fillAmount = 0.0f;

        MyInfoMgr.instance.m_bLoading = false;

		if(eSpiritMatchingType.eSMT_MIX == m_eSpiritMatchingType)
		{
            m_FontMixFxPos.gameObject.SetActive(false);
			
			// After a mix, the result popup reads the target's m_RecKey fresh from InvenItemList,
			// and then the panel closes.
			LobbyMgr.instance.SetResultSpiritPopup(MyInfoMgr.instance.InvenItemList[m_iUpGradeIndex].m_RecKey, true);
            gameObject.SetActive(false);
		}
		else
		{
            // After an upgrade, the target is reloaded from the inventory, the slot rows are
            // rebuilt if the inventory size changed, and the material list is filled again.
            SetUpgradeItem(m_iUpGradeIndex);
            InitStuffSlotList();

            StartCoroutine("SetItemList");
		}
    }

}
