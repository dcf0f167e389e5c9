/*
 * Defines one reward row of rank brackets and egg chances, and a container that loads such rows
 * from a tab-separated TextAsset into a dictionary keyed by the ID column. LoadTable leaves the
 * splitting to ParserManager.ReadFromTBLFile. It then maps each column-name and cell pair onto a
 * RankRewardTable field, parsing every column except Icon and the three Contents columns as int.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One parsed row; each int field stays 0 and each string stays null when its column is missing
/// from the row.
/// </summary>
public class RankRewardTable 
{
    public int    m_iID;
    public int    m_iMinRate;
    public int    m_iMaxRate;
    public int    m_iMinScoreRate;
    public int    m_iGoldRateChance;
    public int    m_iGoldEggID;
    public int    m_iSilverRateChance;
    public int    m_iSilverEggID;
    public int    m_iBronzeRateChance;
    public int    m_iBronzeEggID;
    public int    m_iNormalRateChance;
    public int    m_iNormalEggID;
    public int    m_iNumber;
    public string  m_strIcon;
    public string m_strContents1;
    public string m_strContents2;
    public string m_strContents3;
}

public class RankRewardTableContainer
{
    /// <summary>
    /// Keyed by m_iID; LoadTable only adds, so loading a second table merges into this one.
    /// </summary>
    public Dictionary< int, RankRewardTable > m_RankRewardTable;

    public RankRewardTableContainer()
    {
        m_RankRewardTable = new Dictionary< int, RankRewardTable >();
    }

    /// <summary>
    /// Returns false only if the parser fails. A non-integer cell in any numeric column makes
    /// int.Parse throw partway through, with earlier rows already stored.
    /// </summary>
    public bool LoadTable( TextAsset Table )
    {
        Dictionary< int, Dictionary<string, string> > TableList = new Dictionary< int, Dictionary<string, string> >();
        TableList.Clear();

        if ( ParserManager.ReadFromTBLFile( Table, "\t", ref TableList ) )
        {
            foreach( KeyValuePair< int, Dictionary< string, string > > pair in TableList )
            {
                RankRewardTable element = new RankRewardTable();


                foreach( KeyValuePair< String, String > pair2 in pair.Value )
                {

                    // Matching is exact and case-sensitive. The normal-tier values are read under
                    // the headers NomalRateChance and NomalEggID, so a header spelled
                    // NormalRateChance is logged as unknown and its value dropped. Each ContentsN
                    // field accepts either ContensN or ContentsN; if a row has both, whichever is
                    // enumerated later overwrites the other.
                    if( pair2.Key.Equals( "ID" ) )
                        element.m_iID = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MinRate" ) )
                        element.m_iMinRate = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MaxRate" ) )
                        element.m_iMaxRate = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MinScoreRate" ) )
                        element.m_iMinScoreRate = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "GoldRateChance" ) )
                        element.m_iGoldRateChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "GoldEggID" ) )
                        element.m_iGoldEggID = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "SilverRateChance" ) )
                        element.m_iSilverRateChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "SilverEggID" ) )
                        element.m_iSilverEggID = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "BronzeRateChance" ) )
                        element.m_iBronzeRateChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "BronzeEggID" ) )
                        element.m_iBronzeEggID = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "NomalRateChance" ) )
                        element.m_iNormalRateChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "NomalEggID" ) )
                        element.m_iNormalEggID = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Number" ) )
                        element.m_iNumber = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Icon" ) )
                        element.m_strIcon = pair2.Value;
                    else if( pair2.Key.Equals( "Contens1" ) || pair2.Key.Equals( "Contents1" ) )
                        element.m_strContents1 = pair2.Value;
                    else if( pair2.Key.Equals( "Contens2" ) || pair2.Key.Equals( "Contents2" ) )
                        element.m_strContents2 = pair2.Value;
                    else if( pair2.Key.Equals( "Contens3" ) || pair2.Key.Equals( "Contents3" ) )
                        element.m_strContents3 = pair2.Value;
                    else
                        Debug.Log( "Oops.. RankRewardTableContainer::LoadTable() ==>" + pair2.Key.ToString() );
                }

                // Duplicate IDs keep the first stored row and only log the later one; the method
                // still returns true.
                if( m_RankRewardTable.ContainsKey( element.m_iID ) )
                    Debug.Log( "Oops.. RankRewardTableContainer::LoadTable() key duplicate ==>" + element.m_iID );
                else
                    m_RankRewardTable.Add ( element.m_iID, element );
            }
            return true; ;
        }
        return false;
    }

}
