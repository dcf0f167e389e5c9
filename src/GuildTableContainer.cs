/*
 * Loads per-level guild settings from a tab-separated text asset into m_GuildTable, keyed by "ID".
 * Rows arrive from ParserManager.ReadFromTBLFile as column-name maps. LoadTable converts each cell
 * to an int or to a flag that is true only for 1, fills a GuildTable, and adds it unless the ID
 * already exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildTable
{
	public int m_iID;
	public int m_iMaxExp;
	public int m_iMaxPeople;
	/// <summary>
	/// Both flags default to false and become true only when their cell parses to exactly 1.
	/// </summary>
	public bool m_bGuildNotice;
	public bool m_bGuildVs;	
	/// <summary>
	/// The cost-down and exp fields hold the raw integers from their columns. "GoldBuffReward"
	/// fills m_iGoldBR and "WorldLeagueBuffReward" fills m_iWorldLeagueBR.
	/// </summary>
	public int m_iGoldBR;	
	public int m_iWorldLeagueBR;
	public int m_iDressEnchantCD;
	public int m_iSubDressEnchantCD;
	public int m_iHandEnchantCD;
	public int m_iFootEnchantCD;
	public int m_iAccEnchantExp;
	public int m_iCuEnchantExp;
}

public class GuildTableContainer
{
	public Dictionary<int, GuildTable> m_GuildTable;	
	public GuildTableContainer()
	{
		m_GuildTable = new Dictionary<int, GuildTable>();
	}
	
	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				GuildTable tableCache = new GuildTable();
				
				foreach( var Column in Data.Value )
				{
					// Header names must match exactly, including the "MaxPeoPle" spelling with a
					// capital second P. A header spelled "MaxPeople" would fall to the log branch
					// and leave m_iMaxPeople at 0.
					if( Column.Key.Equals("ID") ) 												tableCache.m_iID								= int.Parse( Column.Value );
					else if( Column.Key.Equals("MaxExp")) 									tableCache.m_iMaxExp 							= int.Parse( Column.Value );
					else if( Column.Key.Equals("MaxPeoPle"))								tableCache.m_iMaxPeople 						= int.Parse( Column.Value );
					else if( Column.Key.Equals("GuildNotice"))							tableCache.m_bGuildNotice 					= (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("GuildVs"))		  						tableCache.m_bGuildVs 						 = (1 == int.Parse( Column.Value ) ? true : false);
					else if( Column.Key.Equals("GoldBuffReward"))						tableCache.m_iGoldBR  							= int.Parse( Column.Value );
					else if( Column.Key.Equals("WorldLeagueBuffReward"))				tableCache.m_iWorldLeagueBR 					= int.Parse( Column.Value );
					else if( Column.Key.Equals("DressEnchantCostDown"))				tableCache.m_iDressEnchantCD  				= int.Parse( Column.Value );
					else if( Column.Key.Equals("SubDressEnchantCostDown"))			tableCache.m_iSubDressEnchantCD 			= int.Parse( Column.Value );
					else if( Column.Key.Equals("HandEnchantCostDown"))				tableCache.m_iHandEnchantCD 					= int.Parse( Column.Value );
					else if( Column.Key.Equals("FootEnchantCostDown"))				tableCache.m_iFootEnchantCD  					= int.Parse( Column.Value );
					else if( Column.Key.Equals("AccEnchantExp"))							tableCache.m_iAccEnchantExp  					= int.Parse( Column.Value );
					else if( Column.Key.Equals("CuEnchantExp"))							tableCache.m_iCuEnchantExp  					= int.Parse( Column.Value );
					else Debug.Log("Oops.. GuildTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// Duplicate IDs keep the first row; later ones are logged and dropped.
				if( m_GuildTable.ContainsKey( tableCache.m_iID ) )
				{
					Debug.Log("Oops.. GuildTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iID);
				}
				else
				{
					m_GuildTable.Add( tableCache.m_iID , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
