/*
 * Builds guild rank permission entries from a tab-separated text asset, keyed by the "ID" column.
 * ParserManager.ReadFromTBLFile splits the asset into one column map per row. LoadTable copies
 * each map into a GuildRateTable and adds it to m_GuildRateTable unless the ID is already there.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildRateTable
{
	public int m_iID;
	public string m_strClassName;
	/// <summary>
	/// Each flag stays false when its column is missing from the table.
	/// </summary>
	public bool m_bBreakUp = false;
	public bool m_bJoin = false;
	public bool m_bInvite = false;
	public bool m_bBanish = false;
	public bool m_bMemberClass = false;
	public bool m_bNotice = false;
	public bool m_bReport = false;
	public bool m_bJoinRejection = false;
}

public class GuildRateTableContainer
{
	public Dictionary<int, GuildRateTable> m_GuildRateTable;	
	public GuildRateTableContainer()
	{
		m_GuildRateTable = new Dictionary<int, GuildRateTable>();
	}
	
	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				GuildRateTable tableCache = new GuildRateTable();
				
				foreach( var Column in Data.Value )
				{
					if( Column.Key.Equals("ID") ) 													tableCache.m_iID								= int.Parse( Column.Value );
					else if( Column.Key.Equals("Name"))											tableCache.m_strClassName 					= Column.Value;
					else if( Column.Key.Equals("Value1"))											tableCache.m_bBreakUp 							= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value2"))											tableCache.m_bJoin								= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value3"))											tableCache.m_bInvite  							= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value4"))											tableCache.m_bBanish 							= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value5"))											tableCache.m_bMemberClass 						= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value6"))											tableCache.m_bNotice 							= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value7"))											tableCache.m_bReport 							= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("Value8"))											tableCache.m_bJoinRejection 					= (1 == int.Parse( Column.Value ) ? true : false);
					else Debug.Log("Oops.. GuildRateTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// A repeated ID keeps the first row and logs the later one. Calling LoadTable a
				// second time on the same container logs every row as a duplicate, because
				// m_GuildRateTable is never cleared.
				if( m_GuildRateTable.ContainsKey( tableCache.m_iID ) )
				{
					Debug.Log("Oops.. GuildRateTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iID);
				}
				else
				{
					m_GuildRateTable.Add( tableCache.m_iID , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
