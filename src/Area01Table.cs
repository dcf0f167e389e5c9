/*
 * Reads a tab-separated asset into m_Area01Table, keeping only the Key, ID and area01 columns of
 * each row. Any other column is ignored without logging.
 */
using UnityEngine;
using System.Collections.Generic;

public class Area01Table
{
	public int m_iIndex;
	public string m_strID;
	public string m_strAreaName;
};

public class Area01TableContainer
{
	public Dictionary<int, Area01Table> m_Area01Table;
	
	public Area01TableContainer()
	{
		m_Area01Table = new Dictionary<int, Area01Table>();
	}

	public bool LoadTable(TextAsset Table)
	{
		Dictionary<int, Dictionary<string, string>> Container = new Dictionary<int, Dictionary<string, string>>();    
		Container.Clear();
		
		//데이터 파일 읽기
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref Container))
		{
			foreach ( KeyValuePair<int, Dictionary<string, string>> tmpDic in Container)
			{
				Area01Table Data = new Area01Table();

				foreach ( KeyValuePair<string, string> tmpData in tmpDic.Value)
				{
					// Key must parse as an int; without it m_iIndex stays 0.
					if(tmpData.Key.Equals("Key"))
					{
						Data.m_iIndex = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("ID"))
					{
						Data.m_strID = tmpData.Value ;
					}
					else if(tmpData.Key.Equals("area01"))
					{
						Data.m_strAreaName = tmpData.Value;
					}
					else
					{
					}
				}
				
				// A repeated key keeps the earlier row and logs the later one.
				if(m_Area01Table.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. Area01TableContainer::LoadTable() key duplicate ==>"+ Data.m_iIndex);
				}
				else
				{
					m_Area01Table.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
