/*
 * Loads upgrade rows of chance values and a cost from a tab-separated TextAsset into
 * m_SubDressUpgradeTable, keyed by the Key column, using ParserManager.ReadFromTBLFile.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SubDressUpgradeTable
{
	public	int m_iIndex;
	public string m_strID;
	public int    m_iSuccessChance;
	public int    m_iFailChance;
	public int    m_iDropChance;
	public int    m_iCost;
}

public class SubDressUpgradeTableContainer
{
	public Dictionary< int, SubDressUpgradeTable > m_SubDressUpgradeTable;

	public SubDressUpgradeTableContainer()
	{
		m_SubDressUpgradeTable = new Dictionary< int, SubDressUpgradeTable >();
	}
	
	/// <summary>
	/// Returns false only if the parser fails. A non-integer cell in any numeric column makes
	/// int.Parse throw, with earlier rows already stored.
	/// </summary>
	public bool LoadTable( TextAsset Table )
	{
		Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
		TableList.Clear();

		if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
		{
			foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
			{
				SubDressUpgradeTable element = new SubDressUpgradeTable();
				

				foreach( KeyValuePair<String, String> pair2 in pair.Value )
				{
					
					// Headers must match exactly, including case. Unrecognised columns are skipped
					// without logging, and a missing column leaves its field 0.
					if( pair2.Key.Equals( "Key" ) )
						element.m_iIndex = int.Parse( pair2.Value );
					else if( pair2.Key.Equals( "ID" ) )
						element.m_strID = pair2.Value;
					else if( pair2.Key.Equals( "SuccessChance" ) )
						element.m_iSuccessChance = int.Parse( pair2.Value );
					else if( pair2.Key.Equals( "FailChance" ) )
						element.m_iFailChance = int.Parse( pair2.Value );
					else if( pair2.Key.Equals( "DropChance" ) )
						element.m_iDropChance = int.Parse( pair2.Value );
					else if( pair2.Key.Equals( "Cost" ) )
						element.m_iCost = int.Parse( pair2.Value );
					else
						continue;
				}
				
				// On a duplicate Key the first stored row stays, and the later one is logged and
				// dropped; true is still returned.
				if( m_SubDressUpgradeTable.ContainsKey( element.m_iIndex ) )
					Debug.Log( "Oops.. SubDressUpgradeTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
				else
					m_SubDressUpgradeTable.Add ( element.m_iIndex, element );
			}
			
			return true;
		}
		
		return false;
	}
}
