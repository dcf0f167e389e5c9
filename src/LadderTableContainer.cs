/*
 * Loads ladder grade rows from a tab-separated text asset into m_LadderTable, keyed by "Key". Each
 * data row from ReadFromTBLFile fills a LadderTable, whose two-slot arrays hold a first and a
 * second reward. The row is stored unless its key already exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class LadderTable
{
	public int m_iIndex;
	public string m_strGrade; 							
	public string m_strContents1;						
	public string m_strContents2;
	/// <summary>
	/// The three arrays are allocated with two slots each, and slot i is filled from the columns
	/// ending in i+1.
	/// </summary>
	public string[] m_strRewardItem = new string[2]; 	
	public int[] m_iRewardItemCount = new int[2];		
	public string[] m_strRewardItemIcon = new string[2]; 
}

public class LadderTableContainer
{
	public Dictionary<int, LadderTable> m_LadderTable;
	
	public LadderTableContainer()
	{
		m_LadderTable = new Dictionary<int, LadderTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				LadderTable tableCache = new LadderTable();

				foreach( var Column in Data.Value )
				{
					if( Column.Key.Equals("Key") ) 									tableCache.m_iIndex							= int.Parse( Column.Value );
					else if( Column.Key.Equals("Grade") )							tableCache.m_strGrade						= Column.Value;
					else if( Column.Key.Equals("RewardItem1") )						tableCache.m_strRewardItem[0]				= Column.Value;
					else if( Column.Key.Equals("RewardItem2") )						tableCache.m_strRewardItem[1]				= Column.Value;
					else if( Column.Key.Equals("Number1") )							tableCache.m_iRewardItemCount[0]			= int.Parse( Column.Value );
					else if( Column.Key.Equals("Number2") )							tableCache.m_iRewardItemCount[1]			= int.Parse( Column.Value );
					else if( Column.Key.Equals("Icon1") )							tableCache.m_strRewardItemIcon[0]			= Column.Value;
					else if( Column.Key.Equals("Icon2") )							tableCache.m_strRewardItemIcon[1]			= Column.Value;
					else if( Column.Key.Equals("Contents1") )						tableCache.m_strContents1					= Column.Value;
					else if( Column.Key.Equals("Contents2") )						tableCache.m_strContents2					= Column.Value;
					else {}
				}
				
				// The first row per key is kept. Unknown columns above are ignored without a log.
				if( m_LadderTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. LadderTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_LadderTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
