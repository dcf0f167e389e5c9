/*
 * Loads guild reward rows from a tab-separated text asset into m_GuildRewardListTable, keyed by
 * the "ID" column. ReadFromTBLFile supplies one column map per data row. LoadTable fills a
 * GuildRewardListTable from each map and adds it unless the ID is taken, logging duplicates and
 * unknown columns.
 */
using UnityEngine;
using System.Collections.Generic;


public class GuildRewardListTable
{
	public int m_iID;
	/// <summary>
	/// Numeric fields start at zero, so a missing column leaves 0 rather than failing.
	/// </summary>
	public int m_iLevel = 0;		
	public string m_strItemName;				
	public string m_strItemContens;					
	public string m_strItemContens2;		
	public int m_iRewardType = 0;					
	public int m_iRewardLevel = 0;				
	public string m_strIconFillName;				
	public int m_iStatus = 0;				
}


public class GuildRewardListTableContainer
{
	public Dictionary<int, GuildRewardListTable> m_GuildRewardListTable;
	
	public GuildRewardListTableContainer()
	{
		m_GuildRewardListTable = new Dictionary<int, GuildRewardListTable>();
	}

	
	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				GuildRewardListTable tableCache = new GuildRewardListTable();

				foreach( var Column in Data.Value )
				{
					// The "Contens" and "Contens2" column names must match the header text
					// exactly, since Equals compares ordinally. The "Icon" column fills
					// m_strIconFillName.
					if( Column.Key.Equals("ID") ) 										tableCache.m_iID									= int.Parse( Column.Value );
					else if( Column.Key.Equals("Level") )						 	tableCache.m_iLevel 									= int.Parse( Column.Value );
					else if( Column.Key.Equals("Name") ) 							tableCache.m_strItemName 						= Column.Value;						
					else if( Column.Key.Equals("Contens") ) 					tableCache.m_strItemContens 					= Column.Value;								
					else if( Column.Key.Equals("Contens2") ) 				tableCache.m_strItemContens2 					= Column.Value;						
					else if( Column.Key.Equals("RewardType") ) 				tableCache.m_iRewardType							= int.Parse( Column.Value );								
					else if( Column.Key.Equals("RewardLevel") ) 				tableCache.m_iRewardLevel						= int.Parse( Column.Value );								
					else if( Column.Key.Equals("Icon") ) 							tableCache.m_strIconFillName						= Column.Value;								
					else if( Column.Key.Equals("Status") ) 							tableCache.m_iStatus									= int.Parse( Column.Value );						
					else Debug.Log("Oops.. GuildRewardListTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// Only the first row per ID is kept. A row with no "ID" column is keyed 0 and can
				// collide with other rows that also lack it.
				if( m_GuildRewardListTable.ContainsKey( tableCache.m_iID ) )
				{
					Debug.Log("Oops.. GuildRewardListTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iID);
				}
				else
				{
					m_GuildRewardListTable.Add( tableCache.m_iID , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
