/*
 * Builds an in-memory lookup of QuestTable rows from a tab-separated TextAsset. LoadTable hands
 * the asset to ParserManager.ReadFromTBLFile, which fills a map of rows, each a dictionary from
 * column name to cell text. Each row is then turned into one QuestTable by matching column names
 * and parsing the numeric cells, and the result is stored in m_QuestTable under its Index value.
 * The constructor must run first so the dictionary exists, and repeated loads add to what is
 * already there.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class QuestTableContainer
{
    /// <summary>
    /// Keyed by each row's Index column; LoadTable only adds to it and never clears it.
    /// </summary>
    public Dictionary< int, QuestTable > m_QuestTable;

    public QuestTableContainer()
    {
        m_QuestTable = new Dictionary< int, QuestTable >();
    }

    /// <summary>
    /// Returns false only when the parser reports failure. A non-numeric cell in an integer column
    /// makes int.Parse throw, and rows already added stay in place. Rows dropped as duplicates
    /// still yield true.
    /// </summary>
    public bool LoadTable( TextAsset Table )
    {
        Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
        TableList.Clear();

        if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
        {
            foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
            {
                // A fresh element per row; columns absent from the row leave their fields at
                // whatever QuestTable sets by default.
                QuestTable element = new QuestTable();

                foreach( KeyValuePair<String, String> pair2 in pair.Value )
                {
                    // Names must match exactly, including case. Some columns feed differently
                    // named fields: Mod fills m_iMode, Event fills m_iStart and NotIssue fills
                    // m_iEnd. The RewardN columns write slot N-1 of three arrays, so QuestTable
                    // must supply arrays of at least three entries, or RewardType3 raises
                    // IndexOutOfRangeException.
                    if( pair2.Key.Equals( "Index" ) )
                        element.m_iIndex = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Name" ) )
                        element.m_strName = pair2.Value;
                    else if( pair2.Key.Equals( "Rank" ) )
                        element.m_iRank = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "BeforeQuest" ) )
                        element.m_strBeforeQuest = pair2.Value;
					else if( pair2.Key.Equals( "Type" ) )
                        element.m_iType = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Mod" ) )
                        element.m_iMode = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Value1" ) )
                        element.m_strValue1 = pair2.Value;
                    else if( pair2.Key.Equals( "Value2" ) )
                        element.m_iValue2 = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Detail" ) )
                        element.m_strDetail = pair2.Value;
                    else if( pair2.Key.Equals( "RewardDetail" ) )
                        element.m_strRewardDetail = pair2.Value;
                    else if( pair2.Key.Equals( "Icon" ) )
                        element.m_strIcon = pair2.Value;
                    else if( pair2.Key.Equals( "RewardType1" ) )
                        element.m_iRewardType[ 0 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "RewardID1" ) )
                        element.m_strRewardID[ 0 ] = pair2.Value;
                    else if( pair2.Key.Equals( "RewardCount1" ) )
                        element.m_iRewardCount[ 0 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "RewardType2" ) )
                        element.m_iRewardType[ 1 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "RewardID2" ) )
                        element.m_strRewardID[ 1 ] = pair2.Value;
                    else if( pair2.Key.Equals( "RewardCount2" ) )
                        element.m_iRewardCount[ 1 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "RewardType3" ) )
                        element.m_iRewardType[ 2 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "RewardID3" ) )
                        element.m_strRewardID[ 2 ] = pair2.Value;
                    else if( pair2.Key.Equals( "RewardCount3" ) )
                        element.m_iRewardCount[ 2 ] = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "CompleteGem" ) )
                        element.m_iCompleteGem = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Cooltime" ) )
                        element.m_iCooltime = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Event" ) )
                        element.m_iStart = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "NotIssue" ) )
                        element.m_iEnd = int.Parse( pair2.Value );
                    else
                        Debug.Log( "Oops.. QuestTableContainer::LoadTable() ==>" + pair2.Key.ToString() );
                }

                // On a repeated Index the entry already stored wins and the later row is only
                // logged. For example, of two rows with Index 7, the one enumerated first is kept.
                if( m_QuestTable.ContainsKey( element.m_iIndex ) )
					Debug.Log( "Oops.. QuestTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
                else
                    m_QuestTable.Add( element.m_iIndex, element );
            }

            return true;
        }

        return false;
    }
}
