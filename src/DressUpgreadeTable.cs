/*
 * Loads DressUpgreadeTable records from a tab-separated table asset into m_DressUpgreadeTable by
 * integer Key. LoadTable reads rows via ParserManager.ReadFromTBLFile and parses the chance and
 * cost columns with int.Parse. It ignores any other column without logging and keeps only the
 * first row for each Key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DressUpgreadeTable
{
	public int m_iIndex;			// 키
	public string m_strID;			// 아이템 고유 ID
	/// <summary>
	/// Stored as read from the SuccessChance cell; nothing here checks its range or that the chance
	/// fields add up to any total.
	/// </summary>
	public int m_iSuccessChance;	// 성공확률
	public int m_iFailChance;		// 실패확률
	public int m_iDropChance;		// 문제발생시 조각떨굼
	public int m_iCost;			// 강화비용
}

public class DressUpgreadeTableContainer
{
	public Dictionary<int, DressUpgreadeTable> m_DressUpgreadeTable;

	public DressUpgreadeTableContainer ()
	{
		m_DressUpgreadeTable = new Dictionary<int, DressUpgreadeTable>();
	}
	
	/// <summary>
	/// Returns false only when the sheet read fails. A non-numeric cell throws, with earlier rows
	/// already stored.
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
            DressUpgreadeTable _Data = new DressUpgreadeTable();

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
                else if (cell.Key.Equals("SuccessChance"))
                {
                    _Data.m_iSuccessChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("FailChance"))
                {
                    _Data.m_iFailChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("DropChance"))
                {
                    _Data.m_iDropChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost"))
                {
                    // With no else branch, misspelled or extra columns vanish silently and their
                    // fields stay 0.
                    _Data.m_iCost = int.Parse(cell.Value);
                }
            }

            // check duplicate
            if (this.m_DressUpgreadeTable.ContainsKey(_Data.m_iIndex))
            {
                Debug.Log("Oops.. DressUpgreadeTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // A row lacking a Key column lands under 0.
                this.m_DressUpgreadeTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
