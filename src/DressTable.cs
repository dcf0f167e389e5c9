/*
 * Builds DressTable records from a tab-separated table asset into m_DressTable under each row's
 * integer Key. LoadTable receives rows from ParserManager.ReadFromTBLFile as column-to-text maps
 * and assigns each recognised column. It uses int.Parse for most numbers, short.Parse for
 * CharRecKey, bool.Parse for State and a 1-means-true rule for AccOnOff. Unknown columns are
 * logged and their cells dropped. Records are added only when their Key is new, so the first row
 * per Key is kept and later ones are logged.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Any field with no column in a row keeps its default of 0, false or null.
/// </summary>
public class DressTable
{
	public int m_iIndex;			// 키
    public string m_strID;			// 아이템 고유 ID
    public string m_strIcon;		// 아이콘 리소스
    public string m_strRankIcon;    // 랭킹 아이콘 리소스
    public int m_iIconVer;
	public string m_strAcc;
	/// <summary>
	/// True only when the AccOnOff cell parses to exactly 1.
	/// </summary>
	public bool m_bAccOnOff;
	public string m_strName;		// 이름
	public int m_iEventType;		// 보이기/감추기
	public int m_iDressType;		// 코스튬타입
	public int m_iPoint;			// 구입시 포인트
	public int m_iCash;				// 구입시 캐시포인트
	/// <summary>
	/// Needs "True" or "False" text in any case; a 1/0 cell throws, unlike AccOnOff.
	/// </summary>
	public bool m_bState;			// 판매 중 상태
    public string m_strPath;
	/// <summary>
	/// Holds an int parsed from the PrefabVer column.
	/// </summary>
	public int m_strPathVer;
    /// <summary>
    /// Filled from the CharRecKey column with short.Parse, so values beyond 32767 throw.
    /// </summary>
    public short m_CharRecID;

    public string m_strContents;	// 설명
    public int m_DefaultDefPower;

    public int m_iCondition;		// 구입시 조건
    public int m_iConditionGrade;   // 사용조건
    public int m_iMaxUpgrade;   // 강화할 수 있는 최대 단계
    public int m_iLevel;			// 강화레벨
    public int m_iChangeDress;	// 변신레벨
    public int m_iOptionCount;	// 옵션등급수
    public int m_iOptionCost;		// 옵션재료 비용
    public int m_iOriginalMedal;	// 원형조각 재료 캐시
    public int m_iOriginalPoint;	// 원형조각 재료 포인트
    public int m_iSpecialOptionCount;	// 특수 옵션소켓 갯수
    public int m_iSpecialSocketCost;	// 특수 옵션소켓 만들기 비용
    public int m_iSpecialOptionCost;	// 특수 옵션소켓에 옵션 재료 비용

    public int m_iSubDressScale;  // 서브의상 크기 조정용
}

public class DressTableContainer
{
	/// <summary>
	/// LoadTable appends to this and never clears it.
	/// </summary>
	public Dictionary<int, DressTable> m_DressTable;

	public DressTableContainer ()
	{
		m_DressTable = new Dictionary<int, DressTable>();
	}
	
	/// <summary>
	/// Returns false only if the sheet read fails. A malformed number or flag throws out of the
	/// method after the preceding rows are stored.
	/// </summary>
	public bool LoadTable( TextAsset Table )
	{
        Dictionary<int, Dictionary<string, string>> dicSheet = new Dictionary<int, Dictionary<string, string>>();

        dicSheet.Clear();
        if (ParserManager.ReadFromTBLFile(Table, "\t", ref dicSheet) == false)
        {
            return false;
        }

        foreach (KeyValuePair<int, Dictionary<string, string>> pair in dicSheet)
        {
            DressTable _Data = new DressTable();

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
                else if (cell.Key.Equals("Icon"))
                {
                    _Data.m_strIcon = cell.Value;
                }
                else if (cell.Key.Equals("RankIcon"))
                {
                    _Data.m_strRankIcon = cell.Value;
                }
                else if (cell.Key.Equals("IconVer"))
                {
                    _Data.m_iIconVer = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ACC"))
                {
                    // Matched as upper-case "ACC"; other casings go to the unknown-column log.
                    _Data.m_strAcc = cell.Value;
                }
                else if (cell.Key.Equals("AccOnOff"))
                {
                    // For example "1" gives true; "0", "2" or "-1" give false; empty text throws
                    // from int.Parse.
                    _Data.m_bAccOnOff = (int.Parse(cell.Value) == 1) ? true : false;
                }
                else if (cell.Key.Equals("Name"))
                {
                    _Data.m_strName = cell.Value;
                }
                else if (cell.Key.Equals("EventType"))
                {
                    _Data.m_iEventType = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("DressType"))
                {
                    _Data.m_iDressType = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BuyPoint"))
                {
                    _Data.m_iPoint = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BuyMedal"))
                {
                    _Data.m_iCash = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("State"))
                {
                    _Data.m_bState = bool.Parse(cell.Value);
                }
                else if (cell.Key.Equals("PrefabPath"))
                {
                    _Data.m_strPath = cell.Value;
                }
                else if (cell.Key.Equals("PrefabVer"))
                {
                    // PrefabVer is parsed as an integer, so a cell such as "1.2" throws.
                    _Data.m_strPathVer = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("CharRecKey"))
                {
                    _Data.m_CharRecID = short.Parse(cell.Value);
                }
                else if (cell.Key.Equals("DefaultDefPower"))
                {
                    _Data.m_DefaultDefPower = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Condition"))
                {
                    _Data.m_iCondition = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ConditionGrade"))
                {
                    _Data.m_iConditionGrade = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("MaxUpgrade"))
                {
                    _Data.m_iMaxUpgrade = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Level"))
                {
                    _Data.m_iLevel = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ChangeDress"))
                {
                    _Data.m_iChangeDress = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Contents"))
                {
                    _Data.m_strContents = cell.Value;
                }
                else if (cell.Key.Equals("OptionCount"))
                {
                    _Data.m_iOptionCount = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("OptionCost"))
                {
                    _Data.m_iOptionCost = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("OriginalMedal"))
                {
                    _Data.m_iOriginalMedal = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("OriginalPoint"))
                {
                    _Data.m_iOriginalPoint = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("SpecialOptionCount"))
                {
                    _Data.m_iSpecialOptionCount = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("SpecialSocketCost"))
                {
                    _Data.m_iSpecialSocketCost = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("SpecialOptionCost"))
                {
                    _Data.m_iSpecialOptionCost = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("SubDressScale"))
                {
                    _Data.m_iSubDressScale = int.Parse(cell.Value);
                }
                else
                {
                    // The row still loads; only this cell is lost.
                    Debug.Log("Oops.. DressTableContainer::LoadTable() ==>" + cell.Key.ToString());
                }
            }

            // check duplicate
            if (this.m_DressTable.ContainsKey(_Data.m_iIndex))
            {
                Debug.Log("Oops.. DressTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // A row without a Key column is stored under 0.
                this.m_DressTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
