/*
 * Turns a tab-separated text asset into EtcTable rows keyed by their "Key" column. LoadTable hands
 * the asset to ParserManager.ReadFromTBLFile, which yields one column-name-to-text map per data
 * row. Each map is copied field by field into a new EtcTable, and the row is stored in m_EtcTable
 * unless its key is already present.
 */
using UnityEngine;
using System.Collections.Generic;

public class EtcTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strOriginalID ;
	public string m_strName;
	public int m_iItemType ;
	public string m_strIcon;
	public int m_iCount ;
	public int m_iChargeCount;
	public int m_iChargeHeart;
	public int m_iChargeGem ;
	public int m_iChargeBadge;
}

public class EtcTableContainer
{
	public Dictionary<int, EtcTable> m_EtcTable;
	
	public EtcTableContainer()
	{
		m_EtcTable = new Dictionary<int, EtcTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				EtcTable tableCache = new EtcTable();

				foreach( var Column in Data.Value )
				{
					// Column names are matched case-sensitively. Numeric cells go through
					// int.Parse, which throws on empty or non-numeric text. That exception is not
					// caught here, so the rows stored before the bad one stay in m_EtcTable.
					if( Column.Key.Equals("Key") ) 									tableCache.m_iIndex						= int.Parse( Column.Value );
					else if( Column.Key.Equals("ID")) 								tableCache.m_strID						= Column.Value;
					else if( Column.Key.Equals("OriginalID")) 						tableCache.m_strOriginalID				= Column.Value;
					else if( Column.Key.Equals("Name")) 								tableCache.m_strName					= Column.Value;
					else if( Column.Key.Equals("ItemType"))							tableCache.m_iItemType					= int.Parse( Column.Value );
					else if( Column.Key.Equals("Icon")) 								tableCache.m_strIcon					= Column.Value;
					else if( Column.Key.Equals("Count"))								tableCache.m_iCount						= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeCount"))						tableCache.m_iChargeCount				= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeHeart"))						tableCache.m_iChargeHeart				= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeGem"))							tableCache.m_iChargeGem					= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeBadge"))						tableCache.m_iChargeBadge				= int.Parse( Column.Value );
					else Debug.Log("Oops.. EtcTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// The first row with a given key wins, and later rows with the same key are only
				// logged. A row with no "Key" column keeps index 0.
				if( m_EtcTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. EtcTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_EtcTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
