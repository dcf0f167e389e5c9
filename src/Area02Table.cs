/*
 * Reads a tab-separated asset into m_Area02Table keyed by each row's Key column. It copies five
 * named columns and silently ignores the rest, and a row whose key is already present is logged
 * and dropped.
 */
using UnityEngine;
using System.Collections.Generic;

public class Area02Table
{
	public int m_iIndex;
	public string m_strID;
	public string m_strarea01ID;
	public string m_strAreaName;
	public string m_strAreaInfoName;
};

public class Area02TableContainer
{
	public Dictionary<int, Area02Table> m_Area02Table;
	
	public Area02TableContainer()
	{
		m_Area02Table = new Dictionary<int, Area02Table>();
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
				Area02Table Data = new Area02Table();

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
					else if(tmpData.Key.Equals("area01ID"))
					{
						// Kept as the raw string from area01ID; nothing here checks it against any
						// Area01 table.
						Data.m_strarea01ID = tmpData.Value;
					}
					else if(tmpData.Key.Equals("area02"))
					{
						// Column area02 fills m_strAreaName and area03 fills m_strAreaInfoName, so
						// the column numbers do not match the field names.
						Data.m_strAreaName = tmpData.Value;
					}
					else if(tmpData.Key.Equals("area03"))
					{
						Data.m_strAreaInfoName = tmpData.Value;
					}
					else
					{
					}
				}
				
				if(m_Area02Table.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. Area02TableContainer::LoadTable() key duplicate ==>"+ Data.m_iIndex);
				}
				else
				{
					m_Area02Table.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
