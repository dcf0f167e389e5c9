/*
 * Loads per-row arrays of twenty grade values and twenty cost values from a tab-separated table
 * asset into CubicEnchantTable records, stored in m_CubicEnchantTable by integer Key. LoadTable
 * reads the rows through ParserManager.ReadFromTBLFile, then maps numbered columns onto array
 * slots. A column named GradeNN or CostNN, with NN from 01 to 20, fills index NN minus one. Key,
 * ID and UpgradePoint are read as single values. Columns it does not recognise are ignored without
 * a log line, and duplicate Keys keep the first row and log the rest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One row; each new instance allocates its own two twenty-slot arrays, so records never share
/// them.
/// </summary>
public class CubicEnchantTable
{
	public int m_iIndex;
    public string m_strID;

    /// <summary>
    /// Slot i is filled from the Cost column numbered i+1 in two digits, e.g. Cost07 lands in
    /// m_iCost[6]. A slot whose column is absent from the row stays 0.
    /// </summary>
    public int[] m_iCost = new int[20];
    /// <summary>
    /// Same layout as m_iCost, filled from Grade01 through Grade20. A sheet with only Grade01 to
    /// Grade05 leaves slots 5 to 19 at 0, indistinguishable from an explicit 0.
    /// </summary>
    public int[] m_iGrade = new int[20];
	
    public int m_iUpgradePoint;
}

public class CubicEnchantTableContainer
{
	/// <summary>
	/// Keyed by m_iIndex; LoadTable only adds to it and never clears it.
	/// </summary>
	public Dictionary<int, CubicEnchantTable> m_CubicEnchantTable;

	public CubicEnchantTableContainer ()
	{
        m_CubicEnchantTable = new Dictionary<int, CubicEnchantTable>();
	}
	
	/// <summary>
	/// Returns false only if the sheet read fails; otherwise it returns true, even when every row
	/// was a duplicate. int.Parse throws on a non-numeric cell, which aborts the load with the rows
	/// before it already stored.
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
            CubicEnchantTable _Data = new CubicEnchantTable();

            // Column names must match exactly, including the leading zero: "Grade1" or "grade01"
            // matches nothing, and the value is lost without a log line.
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
                else if (cell.Key.Equals("Grade01"))
                {
                    _Data.m_iGrade[0] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade02"))
                {
                    _Data.m_iGrade[1] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade03"))
                {
                    _Data.m_iGrade[2] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade04"))
                {
                    _Data.m_iGrade[3] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade05"))
                {
                    _Data.m_iGrade[4] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade06"))
                {
                    _Data.m_iGrade[5] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade07"))
                {
                    _Data.m_iGrade[6] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade08"))
                {
                    _Data.m_iGrade[7] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade09"))
                {
                    _Data.m_iGrade[8] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade10"))
                {
                    _Data.m_iGrade[9] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade11"))
                {
                    _Data.m_iGrade[10] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade12"))
                {
                    _Data.m_iGrade[11] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade13"))
                {
                    _Data.m_iGrade[12] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade14"))
                {
                    _Data.m_iGrade[13] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade15"))
                {
                    _Data.m_iGrade[14] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade16"))
                {
                    _Data.m_iGrade[15] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade17"))
                {
                    _Data.m_iGrade[16] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade18"))
                {
                    _Data.m_iGrade[17] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade19"))
                {
                    _Data.m_iGrade[18] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Grade20"))
                {
                    _Data.m_iGrade[19] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost01"))
                {
                    _Data.m_iCost[0] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost02"))
                {
                    _Data.m_iCost[1] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost03"))
                {
                    _Data.m_iCost[2] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost04"))
                {
                    _Data.m_iCost[3] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost05"))
                {
                    _Data.m_iCost[4] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost06"))
                {
                    _Data.m_iCost[5] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost07"))
                {
                    _Data.m_iCost[6] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost08"))
                {
                    _Data.m_iCost[7] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost09"))
                {
                    _Data.m_iCost[8] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost10"))
                {
                    _Data.m_iCost[9] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost11"))
                {
                    _Data.m_iCost[10] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost12"))
                {
                    _Data.m_iCost[11] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost13"))
                {
                    _Data.m_iCost[12] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost14"))
                {
                    _Data.m_iCost[13] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost15"))
                {
                    _Data.m_iCost[14] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost16"))
                {
                    _Data.m_iCost[15] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost17"))
                {
                    _Data.m_iCost[16] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost18"))
                {
                    _Data.m_iCost[17] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost19"))
                {
                    _Data.m_iCost[18] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Cost20"))
                {
                    _Data.m_iCost[19] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("UpgradePoint"))
                {
                    // No else branch follows, so any other column is skipped without a log entry,
                    // unlike the character and consume loaders.
                    _Data.m_iUpgradePoint = int.Parse(cell.Value);
                }
            }

            // check duplicate
            if (this.m_CubicEnchantTable.ContainsKey(_Data.m_iIndex))
            {
                Debug.Log("Oops.. CubicEnchantTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // A row missing its Key column is stored under 0.
                this.m_CubicEnchantTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
