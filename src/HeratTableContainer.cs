/*
 * Loads entries from a tab-separated text asset into m_HeratTable, keyed by the "Key" column. Each
 * data row from ReadFromTBLFile becomes one HeratTable and is added unless its key is already
 * stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeratTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strIcon;
	public int m_iCash;
	public int m_iHeartCount ;
}

public class HeratTableContainer
{
	public Dictionary<int, HeratTable> m_HeratTable;
	
	public HeratTableContainer()
	{
		m_HeratTable = new Dictionary<int, HeratTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				HeratTable tableCache = new HeratTable();

				foreach( var Column in Data.Value )
				{
					// "BuyMedal" fills m_iCash and "ChargeCount" fills m_iHeartCount. Any other
					// column is ignored without a log, and a non-numeric cell in an int column
					// throws from int.Parse.
					if( Column.Key.Equals("Key") ) 									tableCache.m_iIndex						= int.Parse( Column.Value );
					else if( Column.Key.Equals("ID")) 								tableCache.m_strID							= Column.Value;
					else if( Column.Key.Equals("Icon")) 							tableCache.m_strIcon						= Column.Value;
					else if( Column.Key.Equals("BuyMedal"))						tableCache.m_iCash						= int.Parse( Column.Value );
					else if( Column.Key.Equals("ChargeCount"))					tableCache.m_iHeartCount					= int.Parse( Column.Value );
					else {}
				}
				
				// A repeated key keeps the earlier row. A row without "Key" is stored under 0.
				if( m_HeratTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. HeratTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_HeratTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
