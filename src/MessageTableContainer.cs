/*
 * Loads text messages from a tab-separated text asset into m_MessageTable, keyed by the "Index"
 * column. Each data row from ReadFromTBLFile becomes one MessageTable.
 */
using UnityEngine;
using System.Collections.Generic;


public class MessageTable
{
	public int m_iIndex;
	public string m_strMessage;
}


public class MessageTableContainer
{
	public Dictionary<int, MessageTable> m_MessageTable;
	
	public MessageTableContainer()
	{
		m_MessageTable = new Dictionary<int, MessageTable>();
	}
	
	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				MessageTable tableCache = new MessageTable();

				foreach( var Column in Data.Value )
				{
					// Only "Index" and "Message" are expected, and any other column is logged. A
					// non-numeric Index throws from int.Parse.
					if( Column.Key.Equals("Index") ) 										tableCache.m_iIndex						= int.Parse( Column.Value );
					else if( Column.Key.Equals("Message") )									tableCache.m_strMessage					= Column.Value;
					else Debug.Log("Oops.. MessageTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// A repeated Index keeps the first message and logs the later ones.
				if( m_MessageTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. MessageTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_MessageTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
