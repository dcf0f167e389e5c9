/*
 * Holds sub-dress option rows, each with ten step values, and loads them from a tab-separated
 * TextAsset into a dictionary keyed by the Key column. ParserManager.ReadFromTBLFile produces a
 * map from column name to cell text for each row. LoadTable copies the recognised cells into a new
 * SubDressOptionTable, parsing Type as short and each step as int.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SubDressOptionTable

{
    public int m_iIndex;
    public string m_strID;
    public string m_strName;
    public short m_shType;
    public string m_strContents;
    public string m_strLabel;
    /// <summary>
    /// Fixed at ten slots, one for each of the step1 to step10 columns; steps missing from a row
    /// stay 0.
    /// </summary>
    public int[] m_iStep = new int[10];
    public string m_strIcon;
}

public class SubDressOptionTableContainer
{
    /// <summary>
    /// Keyed by m_iIndex; entries are only ever added.
    /// </summary>
    public Dictionary< int, SubDressOptionTable > m_SubDressOptionTable;

    public SubDressOptionTableContainer()
    {
        m_SubDressOptionTable = new Dictionary< int, SubDressOptionTable >();
    }

    /// <summary>
    /// Returns false only on parser failure. Type goes through short.Parse, so a value outside
    /// -32768 to 32767 throws OverflowException. A non-numeric cell in any numeric column throws
    /// FormatException. In both cases earlier rows stay stored.
    /// </summary>
    public bool LoadTable( TextAsset Table )
    {

        Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
        TableList.Clear();

        if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
        {
            foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
            {
                SubDressOptionTable element = new SubDressOptionTable();

                foreach( KeyValuePair<String, String> pair2 in pair.Value )
                {

                    // Headers are case-sensitive and mixed here: contents, label and the stepN
                    // headers are lower-case, while Key, ID, Name, Type and Icon are capitalised.
                    // Column stepN writes index N-1; for example, step10 lands in m_iStep[9].
                    // Unrecognised columns are skipped silently, without the log that other
                    // loaders write.
                    if( pair2.Key.Equals( "Key" ) )
                        element.m_iIndex = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "ID" ) )
                        element.m_strID = pair2.Value;
                    else if( pair2.Key.Equals( "Name" ) )
                        element.m_strName = pair2.Value;
                    else if( pair2.Key.Equals( "Type" ) )
                        element.m_shType = short.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "contents" ) )
                        element.m_strContents = pair2.Value;
                    else if( pair2.Key.Equals( "label" ) )
                        element.m_strLabel = pair2.Value;
                    else if( pair2.Key.Equals( "step1" ) )
                        element.m_iStep[ 0 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step2" ) )
                        element.m_iStep[ 1 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step3" ) )
                        element.m_iStep[ 2 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step4" ) )
                        element.m_iStep[ 3 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step5" ) )
                        element.m_iStep[ 4 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step6" ) )
                        element.m_iStep[ 5 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step7" ) )
                        element.m_iStep[ 6 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step8" ) )
                        element.m_iStep[ 7 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step9" ) )
                        element.m_iStep[ 8 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "step10" ) )
                        element.m_iStep[ 9 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Icon" ) )
                        element.m_strIcon = pair2.Value;
                    else
                        continue;
                    
                }

                // Duplicate keys keep the first stored row and log the rest.
                if( m_SubDressOptionTable.ContainsKey( element.m_iIndex ) )
					Debug.Log( "Oops.. SubDressOptionTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
				else
                    m_SubDressOptionTable.Add ( element.m_iIndex, element );
            }

            return true;
        }

        return false;
    }
}
