/*
 * Loads DressOptionTable records from a tab-separated table asset into m_DressOptionTable, keyed
 * by the integer Key column. LoadTable reads rows via ParserManager.ReadFromTBLFile and maps each
 * recognised column to a field, with step1 to step10 filling a ten-slot array. Other columns are
 * skipped without logging. A row whose Key already exists is logged and discarded.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DressOptionTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strName;
    /// <summary>
    /// Parsed with short.Parse, so a Type cell outside -32768..32767 throws an OverflowException.
    /// </summary>
    public short m_shType;
	/// <summary>
	/// Column stepN fills m_iStep[N-1]: step1 goes to index 0 and step10 to index 9. Slots whose
	/// column is absent stay 0.
	/// </summary>
	public int[] m_iStep = new int[10];
	public string m_strContents;
    public string m_strLabel;
    public int m_iChakey;
}

public class DressOptionTableContainer
{
	public Dictionary<int, DressOptionTable> m_DressOptionTable;

	public DressOptionTableContainer ()
	{
		m_DressOptionTable = new Dictionary<int, DressOptionTable>();
	}
	
	/// <summary>
	/// Returns false only on a failed sheet read. Parse failures throw, with earlier rows already
	/// added.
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
            DressOptionTable _Data = new DressOptionTable();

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
                else if (cell.Key.Equals("Type"))
                {
                    _Data.m_shType = short.Parse(cell.Value);
                }
                else if (cell.Key.Equals("contents"))
                {
                    // Several names here are lower-case ("contents", "label", "stepN", "chakey")
                    // and matched case-sensitively. The "Contents" spelling used by other sheets
                    // would therefore not match and would be ignored.
                    _Data.m_strContents = cell.Value;
                }
                else if (cell.Key.Equals("label"))
                {
                    _Data.m_strLabel = cell.Value;
                }
                else if (cell.Key.Equals("step1"))
                {
                    // Step names carry no leading zero, so "step01" matches nothing.
                    _Data.m_iStep[0] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step2"))
                {
                    _Data.m_iStep[1] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step3"))
                {
                    _Data.m_iStep[2] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step4"))
                {
                    _Data.m_iStep[3] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step5"))
                {
                    _Data.m_iStep[4] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step6"))
                {
                    _Data.m_iStep[5] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step7"))
                {
                    _Data.m_iStep[6] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step8"))
                {
                    _Data.m_iStep[7] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step9"))
                {
                    _Data.m_iStep[8] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("step10"))
                {
                    _Data.m_iStep[9] = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("chakey"))
                {
                    // No else branch follows, so unrecognised columns are dropped silently.
                    _Data.m_iChakey = int.Parse(cell.Value);
                }
            }

            // check duplicate
            if (this.m_DressOptionTable.ContainsKey(_Data.m_iIndex))
            {
                Debug.Log("Oops.. DressOptionTableContainer::LoadTable() key duplicate ==>" + _Data.m_iIndex);
                continue;
            }
            else
            {
                // Stored under m_iIndex, which is 0 when the row has no Key column.
                this.m_DressOptionTable.Add(_Data.m_iIndex, _Data);
            }
        }

        return true;
	}

}
