/*
 * Loads EggTable records from a tab-separated table asset, keyed by the text ID column rather than
 * the numeric Key. LoadTable reads rows through ParserManager.ReadFromTBLFile and parses Key, the
 * four lettered chance and rate pairs and EtcChance with int.Parse. It copies the text columns and
 * logs unknown columns. A record is added only when its ID is not already in m_EggTable; later
 * rows with the same ID are logged and dropped even if their Key differs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EggTable
{
    /// <summary>
    /// Parsed and stored but not used for lookup; two rows with equal Key and different ID both
    /// load.
    /// </summary>
    public int m_iKey;		// 키
    public string m_strID;	// 아이템 고유 ID
    public string m_strName;
    public int m_iARateChance;
    public int m_iASpiritRate;
    public int m_iBRateChance;
    public int m_iBSpiritRate;
    public int m_iCRateChance;
    public int m_iCSpiritRate;
    public int m_iDRateChance;
    public int m_iDSpiritRate;
    public int m_iEtcChance;
    public string m_strEffect;
    public string m_strIcon;
}

public class EggTableContainer
{

    /// <summary>
    /// Keyed by m_strID with the default string comparer, so "Egg1" and "egg1" are separate
    /// entries.
    /// </summary>
    public Dictionary<string, EggTable> m_EggTable;

    public EggTableContainer()
    {
        m_EggTable = new Dictionary<string, EggTable>();
    }

    /// <summary>
    /// Returns false only when the sheet read fails. Parse errors throw mid-load, with earlier rows
    /// already stored.
    /// </summary>
    public bool LoadTable(TextAsset Table)
    {
        Dictionary<int, Dictionary<string, string>> dicSheet = new Dictionary<int, Dictionary<string, string>>();

        dicSheet.Clear();
        if (ParserManager.ReadFromTBLFile(Table, "\t", ref dicSheet) == false)
        {
            return false;
        }

        foreach (KeyValuePair<int, Dictionary<string, string>> pair in dicSheet)
        {
            EggTable _Data = new EggTable();

            foreach (KeyValuePair<string, string> cell in pair.Value)
            {
                if (cell.Key.Equals("Key"))
                {
                    _Data.m_iKey = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ID"))
                {
                    _Data.m_strID = cell.Value;
                }
                else if (cell.Key.Equals("Name"))
                {
                    _Data.m_strName = cell.Value;
                }
                else if (cell.Key.Equals("ARateChance"))
                {
                    _Data.m_iARateChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("ASpiritRate"))
                {
                    _Data.m_iASpiritRate = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BRateChance"))
                {
                    _Data.m_iBRateChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("BSpiritRate"))
                {
                    _Data.m_iBSpiritRate = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("CRateChance"))
                {
                    _Data.m_iCRateChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("CSpiritRate"))
                {
                    _Data.m_iCSpiritRate = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("DRateChance"))
                {
                    _Data.m_iDRateChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("DSpiritRate"))
                {
                    _Data.m_iDSpiritRate = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("EtcChance"))
                {
                    _Data.m_iEtcChance = int.Parse(cell.Value);
                }
                else if (cell.Key.Equals("Effect"))
                {
                    _Data.m_strEffect = cell.Value;
                }
                else if (cell.Key.Equals("Icon"))
                {
                    _Data.m_strIcon = cell.Value;
                }
                else
                {
                    // Unknown columns only produce a log line; the row still loads.
                    UnityEngine.Debug.Log("Oops.. EggTableContainer::LoadTable() ==>" + cell.Key.ToString());
                }
            }

            // check duplicate
            if (this.m_EggTable.ContainsKey(_Data.m_strID))
            {
                UnityEngine.Debug.Log("Oops.. EggTableContainer::LoadTable() key duplicate ==>" + _Data.m_strID);
                continue;
            }
            else
            {
                // Reached only after ContainsKey accepted the ID. A row with no ID column leaves
                // m_strID null, and ContainsKey throws ArgumentNullException on it, ending the
                // load.
                this.m_EggTable.Add(_Data.m_strID, _Data);
            }
        }
        return true;
    }

}
