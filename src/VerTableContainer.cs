/*
 * Reads a tab-separated table that pairs each FileName with its FileVer into VerTable rows keyed
 * by file name. Columns other than these two are ignored without logging.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Nettention.Proud;

public class VerTable 
{
	public string	m_strID;
	public int 		m_iVer;
}

public class VerTableContainer 
{
	public Dictionary<string, VerTable> m_VerTable;
	
	public VerTableContainer()
	{
		m_VerTable = new Dictionary<string, VerTable>();

	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string, string>> Result = new Dictionary<int, Dictionary<string, string>>();
		
		Result.Clear();

		if( ParserManager.ReadFromTBLFile( Table, "\t", ref Result ) == true )
		{
			foreach( KeyValuePair<int, Dictionary<string, string>> Res in Result )
			{
				VerTable NewTable = new VerTable();

				foreach( KeyValuePair<string, string> Inner in Res.Value )
				{
					if( Inner.Key.Equals ("FileName") == true)
					{
						NewTable.m_strID = Inner.Value;
					}
					else if(Inner.Key.Equals ("FileVer") == true)
					{
						NewTable.m_iVer = int.Parse( Inner.Value );
					}
				}

				// A row with no FileName leaves m_strID null, and ContainsKey then throws
				// ArgumentNullException. For a repeated file name the first row is kept and later
				// rows are only logged.
				if( m_VerTable.ContainsKey( NewTable.m_strID ) == true )
				{
					Debug.Log("Oops.. VerTableContainer::LoadTable() key duplicate ==>" + NewTable.m_strID);	
				}
				else
				{			
					m_VerTable.Add( NewTable.m_strID, NewTable ) ;
				}
			}

			return true;
		}
		return false;
	}
}
