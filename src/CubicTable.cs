/*
 * Reads a tab-separated table asset into CubicTable records kept in m_CubicTable under each row's
 * integer Key. LoadTable gets the rows from ParserManager.ReadFromTBLFile and assigns each
 * recognised column to its field with int.Parse or a plain copy. It logs unknown columns and adds
 * the record unless its Key is already present, so the first row for a Key is kept.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CubicTable
{
	public int m_iIndex;
    public string m_strID;
	public string m_strName;
	/// <summary>
	/// Filled from the Grade column.
	/// </summary>
	public int m_iGradet;
    public string m_strIcon;
    public int m_iChaLimits;
    /// <summary>
    /// Filled from the AniIndex column as raw text, not parsed as a number.
    /// </summary>
    public string m_strChAniType;
    public int m_iItemType;
    public int m_iSellCost;
	public string m_strContents;
    public string m_strLabel;
    public string m_strCommandIcon;
}

public class CubicTableContainer
{
	public Dictionary<int, CubicTable> m_CubicTable;

	public CubicTableContainer ()
	{
        m_CubicTable = new Dictionary<int, CubicTable>();
	}
	
	/// <summary>
	/// Returns false only when the sheet read fails. A non-numeric cell in Key, Grade, ItemType,
	/// SellCost or ChaLimits throws from int.Parse and stops the load part way, with earlier rows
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
            CubicTable _Data = new CubicTable();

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
                else if (cell.Key.Equals("Grade"))
                {
                    _Data.m_iGradet = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ItemType"))
                {
                    _Data.m_iItemType = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("SellCost"))
                {
                    _Data.m_iSellCost = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Icon"))
                {
                    _Data.m_strIcon = cell.Value;
                }
                else if (cell.Key.Equals("Contents"))
                {
                    _Data.m_strContents = cell.Value;
                }
                else if (cell.Key.Equals("ChaLimits"))
                {
                    _Data.m_iChaLimits = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("AniIndex"))
                {
                    _Data.m_strChAniType = cell.Value;
                }
                else if (cell.Key.Equals("label"))
                {
                    // The expected names here start lower-case ("label", "commandIcon"). With
                    // case-sensitive matching, "Label" would be logged as unknown and the field
                    // left null.
                    _Data.m_strLabel = cell.Value;
                }
                else if (cell.Key.Equals("commandIcon"))
                {
                    _Data.m_strCommandIcon = cell.Value;
                }
                else
                {
                    Debug.Log("Oops.. CubicTableContainer::LoadTable() ==>" + cell.Key.ToString());
                }
            }

            // check duplicate
            if (this.m_CubicTable.ContainsKey(_Data.m_iIndex))
            {
                // The first row with a given Key stays; this later one is only logged.
                Debug.Log("Oops.. CubicTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                this.m_CubicTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
