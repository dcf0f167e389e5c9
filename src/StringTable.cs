/*
 * Loads index-to-text rows from a tab-separated TextAsset into m_StringTable, keyed by the Index
 * column, using ParserManager.ReadFromTBLFile.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class StringTable
{
    public int m_iIndex;
    public string m_strString;
}

public class StringTableContainer
{
    public Dictionary< int, StringTable > m_StringTable;

    public StringTableContainer()
    {
        m_StringTable = new Dictionary< int, StringTable >();
    }

    /// <summary>
    /// Returns false only if the parser fails, and a non-numeric Index throws. Only the Index and
    /// Text columns are read; other columns are logged. A row without an Index cell is stored under
    /// 0, and a second such row is then rejected as a duplicate.
    /// </summary>
    public bool LoadTable( TextAsset Table )
    {
        Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
        TableList.Clear();

        if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
        {
            foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
            {
                StringTable element = new StringTable();

                foreach( KeyValuePair<String, String> pair2 in pair.Value )
                {

                    if( pair2.Key.Equals( "Index" ) )
                        element.m_iIndex = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Text" ) )
                        element.m_strString = pair2.Value;
                    else
                        Debug.Log( "Oops.. StringTableContainer::LoadTable() ==>" + pair2.Key.ToString() );
                }

                // The first row for each index wins; later duplicates are logged and dropped.
                if( m_StringTable.ContainsKey( element.m_iIndex ) )
                    Debug.Log( "Oops.. StringTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
                else
                    m_StringTable.Add ( element.m_iIndex, element );
            }

            return true;
        }

        return false;
    }

}
