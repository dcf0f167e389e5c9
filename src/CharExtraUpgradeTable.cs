/*
 * Reads a tab-separated asset into m_CharExtraUpgradeTable keyed by the Key column. It parses
 * SuccessChance, FailChance, DropChance and Cost as ints into a fresh CharExtraUpgradeTable per
 * row. Unknown columns are ignored silently, and a row whose key is already stored is logged and
 * discarded.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharExtraUpgradeTable
{
	public int m_iIndex;
	public string m_strID;
	/// <summary>
	/// The three chance values are stored exactly as read; nothing here checks their range or that
	/// they add up to any total.
	/// </summary>
	public int m_iSuccessChance;
	public int m_iFailChance;
	public int m_iDropChance;
	public int m_iCost;
}

public class CharExtraUpgradeTableContainer
{
	public Dictionary<int, CharExtraUpgradeTable> m_CharExtraUpgradeTable;
	
	public CharExtraUpgradeTableContainer()
	{
		m_CharExtraUpgradeTable = new Dictionary<int, CharExtraUpgradeTable>();
	}

	/// <summary>
	/// Returns true when parsing succeeds even if rows were dropped. int.Parse throws on a
	/// non-integer cell, leaving earlier rows added.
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
				CharExtraUpgradeTable Data = new CharExtraUpgradeTable();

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
					else if(tmpData.Key.Equals("SuccessChance"))
					{
						Data.m_iSuccessChance = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("FailChance"))
					{
						Data.m_iFailChance = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("DropChance"))
					{
						Data.m_iDropChance = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost"))
					{
						Data.m_iCost = int.Parse(tmpData.Value);
					}
					else
					{
					}
				}
				
				if(m_CharExtraUpgradeTable.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. CharExtraUpgradeTableContainer::LoadTable() key duplicate ==>" + Data.m_iIndex);
				}
				else
				{
					m_CharExtraUpgradeTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
