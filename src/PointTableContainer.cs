/*
 * Loads PointTable rows from a tab-separated text asset into m_PointTable, keyed by the "Key"
 * column. Each data row from ReadFromTBLFile is copied into a PointTable and stored unless the key
 * already exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class PointTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strIcon;
	public int m_iBuyMedal ;
	public int m_iGoldCount;
	public int m_iOriginalCount ;
}

public class PointTableContainer
{
	public Dictionary<int, PointTable> m_PointTable;
	
	public PointTableContainer()
	{
		m_PointTable = new Dictionary<int, PointTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				PointTable tableCache = new PointTable();
	
				foreach( var Column in Data.Value )
				{
					// "ChargeCount" fills m_iGoldCount. Columns other than the six listed are
					// ignored without a log.
					if( Column.Key.Equals("Key") ) 									tableCache.m_iIndex							= int.Parse( Column.Value );
					else if( Column.Key.Equals("ID")) 								tableCache.m_strID							= Column.Value;
					else if( Column.Key.Equals("Icon")) 							tableCache.m_strIcon						= Column.Value;
					else if( Column.Key.Equals("BuyMedal"))							tableCache.m_iBuyMedal						= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeCount"))						tableCache.m_iGoldCount						= int.Parse( Column.Value );
					else if( Column.Key.Equals("OriginalCount"))					tableCache.m_iOriginalCount					= int.Parse( Column.Value );
					else {}
				}
				
				// The first row per key is kept, and a later duplicate is only logged. A row
				// lacking "Key" is stored under 0.
				if( m_PointTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. PointTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_PointTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
