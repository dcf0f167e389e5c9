/*
 * Reads a tab-separated asset into m_BadgeTable keyed by the Key column. Key, BuyMedal and
 * ChargeCount are parsed as ints, ID and Icon are kept as text, and other columns are ignored
 * without a log.
 */
using UnityEngine;
using System.Collections.Generic;

public class BadgeTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strIcon;
	public int m_iCash;
	public int m_iBadgeCount;
}

public class BadgeTableContainer
{
	public Dictionary<int, BadgeTable> m_BadgeTable;
	
	public BadgeTableContainer()
	{
        m_BadgeTable = new Dictionary<int, BadgeTable>();
	}

	/// <summary>
	/// Returns false only if ReadFromTBLFile fails; int.Parse throws on a non-integer numeric cell.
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
                BadgeTable Data = new BadgeTable();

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
					else if(tmpData.Key.Equals("Icon"))
					{
						Data.m_strIcon = tmpData.Value;
					}
					else if (tmpData.Key.Equals("BuyMedal"))
					{
						// The BuyMedal column is stored in m_iCash, so field and column names
						// differ here.
						Data.m_iCash = int.Parse(tmpData.Value);
					}
                    else if (tmpData.Key.Equals("ChargeCount"))
					{
                        // ChargeCount is likewise stored under a different name, m_iBadgeCount.
                        Data.m_iBadgeCount = int.Parse(tmpData.Value);
					}
					else
					{
					}
				}
				
				// Duplicate keys keep the row already stored; the later row is only logged.
				if(m_BadgeTable.ContainsKey(Data.m_iIndex))
				{
                    UnityEngine.Debug.Log("Oops.. BadgeTableContainer::LoadTable() key duplicate ==>" + Data.m_iIndex);
				}
				else
				{
                    m_BadgeTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
