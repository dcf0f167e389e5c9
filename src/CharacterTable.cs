/*
 * Turns a tab-separated table asset into CharacterTable records, held in a dictionary keyed by
 * each row's integer Key column. LoadTable asks ParserManager.ReadFromTBLFile for a sheet of rows,
 * each a map from column name to cell text. It then walks every cell, parsing numeric columns with
 * int.Parse and copying text columns as they are. A finished record is added only if its Key is
 * not already in m_CharacterTable, so the first row with a given Key wins and later ones are
 * logged and dropped.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One row of the character sheet; each field starts at its type default (0, false or null) and
/// keeps it when the row has no matching column.
/// </summary>
public class CharacterTable
{
	public int m_iIndex;
	public string m_strID;
    public string m_strName;
    public string m_strContents;
    public string m_strIcon;
    public string m_strSaleIcon;
    public int m_iIconVer;
    public int m_iPoint;
    /// <summary>
    /// Set from the Status column: true only when the cell parses to exactly 1, false for any other
    /// integer.
    /// </summary>
    public bool m_bBuyState;
	public int m_iCash;
    public int m_iCashLevel;
    public int m_iPointLevel;
    public string m_strPath;

    public string m_strAge;
    public int m_iUpperLv;
    public int m_iLowerLv;
}

public class CharacterTableContainer
{
	/// <summary>
	/// Filled by LoadTable and never cleared by it, so loading a second asset adds to the rows
	/// already held.
	/// </summary>
	public Dictionary<int, CharacterTable> m_CharacterTable;

	public CharacterTableContainer ()
	{
		m_CharacterTable = new Dictionary<int, CharacterTable>();
	}
	
	/// <summary>
	/// Returns false only when the sheet read fails, leaving the dictionary untouched. A cell that
	/// int.Parse rejects throws instead, and rows added before that point stay in the dictionary.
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
            CharacterTable _Data = new CharacterTable();

            foreach (KeyValuePair<string, string> cell in pair.Value)
            {
                // Column names match case-sensitively, so a column named "key" would fall through
                // to the unknown-column log and the record would keep index 0.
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
                else if (cell.Key.Equals("SaleIcon"))
                {
                    _Data.m_strSaleIcon = cell.Value;
                }
                else if (cell.Key.Equals("IconVer"))
                {
                    _Data.m_iIconVer = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Name"))
                {
                    _Data.m_strName = cell.Value;
                }
                else if (cell.Key.Equals("Contents"))
                {
                    _Data.m_strContents = cell.Value;
                }
                else if (cell.Key.Equals("BuyPoint"))
                {
                    _Data.m_iPoint = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Status"))
                {
                    // For example "1" gives true, "0" or "2" give false, and "yes" throws a
                    // FormatException.
                    _Data.m_bBuyState = (int.Parse(cell.Value) == 1) ? true : false;
                }
                else if (cell.Key.Equals("BuyMedal"))
                {
                    _Data.m_iCash = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("MedalLevel"))
                {
                    _Data.m_iCashLevel = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("PointLevel"))
                {
                    _Data.m_iPointLevel = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("PrefabPath"))
                {
                    _Data.m_strPath = cell.Value;
                }
                else if (cell.Key.Equals("Age"))
                {
                    _Data.m_strAge = cell.Value;
                }
                else if (cell.Key.Equals("UpperLv"))
                {
                    _Data.m_iUpperLv = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("LowerLv"))
                {
                    _Data.m_iLowerLv = int.Parse(cell.Value);
                }
                else
                {
                    // An unrecognised column is only logged; its cell is dropped and the row still
                    // loads.
                    Debug.Log("Oops.. CharacterTableContainer::LoadTable() ==>" + cell.Key.ToString());
                }
            }

            // check duplicate
            if (this.m_CharacterTable.ContainsKey(_Data.m_iIndex))
            {
                Debug.Log("Oops.. CharacterTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // A row lacking a Key column is stored under 0, so two such rows collide and only
                // the first is kept.
                this.m_CharacterTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
