/*
 * Builds ConsumeTable records from a tab-separated table asset and keeps them in m_ConsumeTable
 * under each row's integer Key. LoadTable gets the rows from ParserManager.ReadFromTBLFile as
 * column-name-to-text maps. It matches every column name against a fixed set with case-sensitive
 * comparisons, then converts each cell with int.Parse or bool.Parse or copies it as text. Columns
 * outside that set are logged and skipped. Rows whose Key is already present are logged and
 * discarded, so the earliest row for a Key is the one kept.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Fields not covered by a column in a row remain at 0, false or null.
/// </summary>
public class ConsumeTable
{
    public int m_iIndex;			// 키
    public string m_strID;			// 아이템 고유 ID
    public string m_strName;		// 이름
    public int m_iBuyCount;		// 획득수량
    public int m_iBuyPoint;		// 구입시 포인트
    public int m_iBuyMedal;		// 구입시 캐시포인트
    public int m_iBuyBadge;

    public string m_strIcon;		// 아이콘
    /// <summary>
    /// Read from the State column with bool.Parse, which accepts "True" or "False" in any letter
    /// case but throws on "1" or "0", unlike the 1/0 flags in the character sheet.
    /// </summary>
    public bool m_bState;			// 판매 중 상태
    public int m_ItemType;
    public int m_ShowItem;
    public int m_ShowRoundMin;
    public int m_ShowRoundMax;
    public int m_iOptionCount;	// 옵션등급수
    public int m_iOptionCost;		// 옵션재료 비용
    public string m_strContents;	// 설명
    public int m_Group;
}

public class ConsumeTableContainer
{
    /// <summary>
    /// Not cleared by LoadTable, so repeated loads accumulate rows.
    /// </summary>
    public Dictionary<int, ConsumeTable> m_ConsumeTable;

    public ConsumeTableContainer()
    {
        m_ConsumeTable = new Dictionary<int, ConsumeTable>();
    }

    /// <summary>
    /// Returns false with nothing added only when the sheet read fails. A malformed number or flag
    /// throws out of the loop and leaves earlier rows already added.
    /// </summary>
    public bool LoadTable(UnityEngine.TextAsset Table)
    {
        Dictionary<int, Dictionary<string, string>> dicSheet = new Dictionary<int, Dictionary<string, string>>();

        dicSheet.Clear();
        if (ParserManager.ReadFromTBLFile(Table, "\t", ref dicSheet) == false)
        {
            return false;
        }

        foreach (KeyValuePair<int, Dictionary<string, string>> pair in dicSheet)
        {
            ConsumeTable _Data = new ConsumeTable();

            foreach (KeyValuePair<string, string> cell in pair.Value)
            {
                if (cell.Key.Equals("Key"))
                {
                    _Data.m_iIndex = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ID"))
                {
                    _Data.m_strID = cell.Value;
                }
                else if (cell.Key.Equals("Name"))
                {
                    _Data.m_strName = cell.Value;
                }
                else if (cell.Key.Equals("Count"))
                {
                    _Data.m_iBuyCount = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BuyPoint"))
                {
                    _Data.m_iBuyPoint = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BuyMedal"))
                {
                    _Data.m_iBuyMedal = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BuyBadge"))
                {
                    _Data.m_iBuyBadge = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Icon"))
                {
                    _Data.m_strIcon = cell.Value;
                }
                else if (cell.Key.Equals("State"))
                {
                    // For example "true" or "FALSE" parse, while "1", "yes" or an empty cell throw
                    // a FormatException.
                    _Data.m_bState = bool.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Contents"))
                {
                    _Data.m_strContents = cell.Value;
                }
                else if (cell.Key.Equals("ItemType"))
                {
                    _Data.m_ItemType = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ShowItem"))
                {
                    _Data.m_ShowItem = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ShowRoundMin"))
                {
                    _Data.m_ShowRoundMin = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ShowRoundMax"))
                {
                    _Data.m_ShowRoundMax = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("OptionCount"))
                {
                    _Data.m_iOptionCount = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("OptionCost"))
                {
                    _Data.m_iOptionCost = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Group"))
                {
                    _Data.m_Group = int.Parse(cell.Value);
                }
                else
                {
                    // An unknown column does not fail the row; the row is still stored with that
                    // cell ignored.
                    UnityEngine.Debug.Log("Oops.. ConsumeTableContainer::LoadTable() ==>" + cell.Key.ToString());
                }
            }

            // check duplicate
            if (this.m_ConsumeTable.ContainsKey(_Data.m_iIndex))
            {
                UnityEngine.Debug.Log("Oops.. ConsumeTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // A row without a Key column keeps m_iIndex at 0 and is stored under 0.
                this.m_ConsumeTable.Add(_Data.m_iIndex, _Data);
            }
        }
        return true;
    }
}
