/*
 * Reads a tab-separated asset into m_BuffTable keyed by the Key column. For each row, Rate, HP,
 * Score and Gold are parsed as ints into a new BuffTable, while Name and ID are kept as text.
 * Unknown columns are dropped silently, and a row whose key is already present is logged and
 * skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffTable
{
	public int m_iIndex;		
	public string m_strID;	 			
	public string m_strName;			
	/// <summary>
	/// Numeric fields stay 0 when their column is missing from a row.
	/// </summary>
	public int m_iRate;				
	public int m_iHP;		
	public int m_iScore;					
	public int m_iGold;					
};

public class BuffTableContainer
{
	public Dictionary<int, BuffTable> m_BuffTable;
	
	public BuffTableContainer()
	{
		m_BuffTable = new Dictionary<int, BuffTable>();
	}

	/// <summary>
	/// Returns true whenever parsing succeeds, even if every row was a duplicate. An unparsable
	/// numeric cell throws from int.Parse and stops the load partway.
	/// </summary>
	public bool LoadTable(TextAsset Table)
	{
		Dictionary<int, Dictionary<string, string>> Container = new Dictionary<int, Dictionary<string, string>>();    
		Container.Clear();
		
		//데이터 파일 읽기
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref Container))
		{
			foreach ( KeyValuePair<int, Dictionary<string, string>> tmpDic in Container)
			{
				BuffTable Data = new BuffTable();

				foreach ( KeyValuePair<string, string> tmpData in tmpDic.Value)
				{
					if(tmpData.Key.Equals("Key"))
					{
						Data.m_iIndex = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("ID"))
					{
						Data.m_strID = tmpData.Value ;
					}
					else if(tmpData.Key.Equals("Name"))
					{
						Data.m_strName = tmpData.Value;
					}
					else if(tmpData.Key.Equals("Rate"))
					{
						Data.m_iRate = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("HP"))
					{
						Data.m_iHP = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Score"))
					{
						Data.m_iScore = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Gold"))
					{
						Data.m_iGold = int.Parse(tmpData.Value);
					}
					else
					{
					}
				}
				
				if(m_BuffTable.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. BuffTableContainer::LoadTable() key duplicate ==>"+ Data.m_iIndex);
				}
				else
				{
					m_BuffTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
