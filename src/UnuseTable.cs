/*
 * Loads a tab-separated table of ID-to-string rows into m_UnuseTable. LoadTable reads the rows
 * through ParserManager.ReadFromTBLFile. It maps the "No" column to the integer ID and "Unuse" to
 * the text, and logs any other column name.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnuseTable
{
    public int m_iID;
    public string m_strUnuse;
}

public class UnuseTableContainer
{
    /// <summary>
    /// Keyed by the "No" value; the first row loaded for a key is the one kept.
    /// </summary>
    public Dictionary<int, UnuseTable> m_UnuseTable;

    public UnuseTableContainer()
    {
        m_UnuseTable = new Dictionary<int, UnuseTable>();
    }

    public bool LoadTable(TextAsset Table)
    {
        Dictionary<int, Dictionary<string, string>> Rows = new Dictionary<int, Dictionary<string, string>>();
        Rows.Clear();
        
        // If the read fails, LoadTable returns false and leaves m_UnuseTable as it was, including
        // rows from an earlier call.
        if (ParserManager.ReadFromTBLFile(Table, "\t", ref Rows))
        {
            foreach (KeyValuePair<int, Dictionary<string, string>> Row in Rows)
            {
                UnuseTable UseTable = new UnuseTable();

                foreach (KeyValuePair<string, string> Col in Row.Value)
                {
                    if (Col.Key.Equals("No"))
                    {
                        // int.Parse throws on a non-numeric ID. A row with no "No" column keeps ID
                        // 0.
                        UseTable.m_iID = int.Parse(Col.Value);
                    }
                    else if (Col.Key.Equals("Unuse"))
                    {
                        UseTable.m_strUnuse = Col.Value;
                    }
                    else
                    {
                        Debug.Log("Oops.. UnuseTableContainer::LoadTable() ==>" + Col.Key.ToString());
                    }
                }

                // A repeated ID is logged and skipped. This also holds against rows added by a
                // previous LoadTable call.
                if (m_UnuseTable.ContainsKey(UseTable.m_iID))
                {
                    // 중복키...
                    Debug.Log("Oops.. UnuseTableContainer::LoadTable() key duplicate ==>" + UseTable.m_iID);
                    continue;
                }

                m_UnuseTable.Add(UseTable.m_iID, UseTable);
            }

            return true;
        }

        return false;
    }
}
