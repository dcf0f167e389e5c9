/*
 * Loads InvenCountTable rows from a tab-separated text asset into m_InvenCountTable, keyed by the
 * "Key" column. ReadFromTBLFile yields one column map per data row. LoadTable copies the five
 * known columns into an InvenCountTable and stores it unless the key exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class InvenCountTable
{
	public int m_iIndex;
	public int m_InvenCount ;
	public int m_iBuyPoint;
	public int m_iBuyMedal ;
	public int m_iBuyBadge;
}

public class InvenCountTableContainer
{
	public Dictionary<int, InvenCountTable> m_InvenCountTable;
	
	public InvenCountTableContainer()
	{
		m_InvenCountTable = new Dictionary<int, InvenCountTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				InvenCountTable tableCache = new InvenCountTable();

				foreach( var Column in Data.Value )
				{
					// All five fields are ints, so each known cell must parse as an integer or
					// int.Parse throws. Unknown columns are skipped silently.
					if( Column.Key.Equals("Key") ) 									tableCache.m_iIndex							= int.Parse( Column.Value );
					else if( Column.Key.Equals("InvenCount"))						tableCache.m_InvenCount						= int.Parse( Column.Value );
					else if( Column.Key.Equals("BuyPoint"))							tableCache.m_iBuyPoint							= int.Parse( Column.Value );
					else if( Column.Key.Equals("BuyMedal"))							tableCache.m_iBuyMedal						= int.Parse( Column.Value );
					else if( Column.Key.Equals("BuyBadge"))							tableCache.m_iBuyBadge						= int.Parse( Column.Value );
					else {}
				}
				
				// Later rows that share a key are logged and discarded, keeping the first.
				if( m_InvenCountTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. PointTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_InvenCountTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
