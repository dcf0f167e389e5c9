/*
 * Loads AccessaryTable rows from a tab-separated text asset into m_AccessaryTable, keyed by the
 * Key column. ReadFromTBLFile splits the asset, and each row's columns are copied by exact name
 * into a new AccessaryTable. The row is then added unless its key is already stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccessaryTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strName;
	public string m_strIcon;
	/// <summary>
	/// Filled from the Grade column.
	/// </summary>
	public int m_iGradet;
	public int m_iItemType;
	/// <summary>
	/// Columns Ability01, Ability02 and Ability03 go to indexes 0, 1 and 2; missing ones stay 0.
	/// </summary>
	public int[] m_iAbility = new int[3];
	public int m_iLevelLimits;
	public int m_iChaLimits;
	public int m_iSellCost;
	public string  m_strContents;
	public string m_strEnchantTaget;
	public int m_iEnchantLimit;
};

public class AccessaryTableContainer
{
	public Dictionary<int, AccessaryTable> m_AccessaryTable;
	
	public AccessaryTableContainer()
	{
		m_AccessaryTable = new Dictionary<int, AccessaryTable>();
	}

	/// <summary>
	/// Returns true once parsing succeeds, whatever rows were skipped. int.Parse throws on a
	/// non-integer numeric cell.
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
				AccessaryTable Data = new AccessaryTable();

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
						Data.m_strName = tmpData.Value ;
					}
					else if(tmpData.Key.Equals("icon01"))
					{
						// The icon comes from the lower-case icon01 column; a column named Icon
						// would not match and would be logged as unknown.
						Data.m_strIcon = tmpData.Value ;
					}
					else if(tmpData.Key.Equals("Grade"))
					{
						Data.m_iGradet = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("ItemType"))
					{
						Data.m_iItemType = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Ability01"))
					{
						Data.m_iAbility[0] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Ability02"))
					{
						Data.m_iAbility[1] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Ability03"))
					{
						Data.m_iAbility[2] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("LevelLimits"))
					{
						Data.m_iLevelLimits = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("ChaLimits"))
					{
						Data.m_iChaLimits = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("SellCost"))
					{
						Data.m_iSellCost = int.Parse(tmpData.Value);
					}
                    else if (tmpData.Key.Equals("Contents"))
					{
						Data.m_strContents = tmpData.Value ;
					}
					else if(tmpData.Key.Equals("EnchantTaget"))
					{
						Data.m_strEnchantTaget = tmpData.Value;
					}
					else if(tmpData.Key.Equals("EnchantLimit"))
					{
						Data.m_iEnchantLimit = int.Parse(tmpData.Value);
					}
					else
					{
						// Unrecognised column names are logged and ignored rather than failing the
						// row.
						Debug.Log("Oops.. AccessaryTableContainer::LoadTable() ==>"+ tmpData.Key.ToString());
					}
				}
				
				// A repeated key keeps the row already stored and only logs the newcomer.
				if(m_AccessaryTable.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. AccessaryTableContainer::LoadTable() key duplicate ==>"+ Data.m_iIndex);
				}
				else
				{
					m_AccessaryTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
