/*
 * Describes one spirit row of stats, costs and chances, and a container that fills a dictionary of
 * them from a tab-separated TextAsset. ParserManager.ReadFromTBLFile splits the asset into rows
 * that map column names to cell text. LoadTable then walks every row and copies each recognised
 * column into a new SpiritTable, converting the cell to int or float according to the column. The
 * result is stored under the row's Key value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Parsed row. m_iIndex, not m_strID, is the dictionary key; fields whose column is absent keep 0
/// or null.
/// </summary>
public class SpiritTable
{
    public int m_iIndex;
    public string m_strID;
    public string m_strName;
    public int m_iRate;
    public int m_iLevel;
    public float m_fHandPower;
    public float m_fFootPower;
    public float m_fVital;
    public float m_fSp;
    public float m_fChallengeScore;
    public float m_fChallengeGold;
    public float m_fTimeScore;
    public float m_fTimeGold;
    public float m_fPotion;
    public float m_fDamageDrop;
    public float m_fWorldScore;
    public string m_strIcon;
    public int m_iSellCost;
    public int m_iReinforceCost;
    public int m_iMixCost;
    public int m_iMaterialExp;
    public int m_iMaxExp;
    public string m_strContents;
    public int m_iChance;
    public int m_iMixChance;
    public string m_strUpgradeID;
}

public class SpiritTableContainer
{
    /// <summary>
    /// Indexed by the Key column and populated only by LoadTable, which never removes entries.
    /// </summary>
    public Dictionary< int, SpiritTable > m_SpiritTable;

    public SpiritTableContainer()
    {
        m_SpiritTable = new Dictionary< int, SpiritTable >();
    }

    /// <summary>
    /// Returns false only on a parser failure. A malformed number throws FormatException out of
    /// this method after earlier rows have been added, so a failed load can leave the dictionary
    /// partly filled.
    /// </summary>
    public bool LoadTable( TextAsset Table )
    {
        Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
        TableList.Clear();

        if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
        {
            foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
            {
                SpiritTable element = new SpiritTable();


                // Every cell of the row is examined once. A row lacking a column leaves the
                // matching field at its default; for example, no SellCost cell gives m_iSellCost
                // 0.
                foreach( KeyValuePair<String, String> pair2 in pair.Value )
                {
                    // Column names match exactly and case-sensitively, including the upper-case
                    // TimeGOLD header; anything else is logged and skipped. The Key column, not
                    // ID, fills m_iIndex. Float columns parse with CultureInfo.InvariantCulture,
                    // so a dot in a cell such as 1.5 is read as the decimal point whatever the
                    // device's regional settings are.
                    if( pair2.Key.Equals( "Key" ) )
                        element.m_iIndex = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "ID" ) )
                        element.m_strID = pair2.Value;
                    else if( pair2.Key.Equals( "Name" ) )
                        element.m_strName = pair2.Value;
                    else if( pair2.Key.Equals( "Rate" ) )
                        element.m_iRate = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Level" ) )
                        element.m_iLevel = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "HandPow" ) )
                        element.m_fHandPower = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "FootPow" ) )
                        element.m_fFootPower = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "Vital" ) )
                        element.m_fVital = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "SP" ) )
                        element.m_fSp = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "ChallengeScore" ) )
                        element.m_fChallengeScore = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "ChallengeGold" ) )
                        element.m_fChallengeGold = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "TimeScore" ) )
                        element.m_fTimeScore = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "TimeGOLD" ) )
                        element.m_fTimeGold = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "Potion" ) )
                        element.m_fPotion = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "DamageDrop" ) )
                        element.m_fDamageDrop = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "WorldScore" ) )
                        element.m_fWorldScore = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
                    else if( pair2.Key.Equals( "Icon" ) )
                        element.m_strIcon = pair2.Value;
                    else if( pair2.Key.Equals( "SellCost" ) )
                        element.m_iSellCost = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "ReinforceCost" ) )
                        element.m_iReinforceCost = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MixCost" ) )
                        element.m_iMixCost = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MaterialExp" ) )
                        element.m_iMaterialExp = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MaxExp" ) )
                        element.m_iMaxExp = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "Contents" ) )
                        element.m_strContents = pair2.Value;
                    else if( pair2.Key.Equals( "Chance" ) )
                        element.m_iChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "MixChance" ) )
                        element.m_iMixChance = int.Parse( pair2.Value );
                    else if( pair2.Key.Equals( "UpgradeID" ) )
                        element.m_strUpgradeID = pair2.Value;
                    else
                        Debug.Log( "Oops.. SpiritTableContainer::LoadTable() ==>" + pair2.Key.ToString() );
                }

				// A repeated Key keeps the first stored row; later ones are logged and discarded,
				// so edits made to a duplicate row have no effect.
				if( m_SpiritTable.ContainsKey( element.m_iIndex ) )
					Debug.Log( "Oops.. SpiritTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
				else
                    m_SpiritTable.Add ( element.m_iIndex, element );
            }

            // True even when rows were discarded as duplicates or carried unknown columns.
            return true;
        }

        return false;
    }
}
