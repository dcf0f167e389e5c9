/*
 * Builds a dictionary of AccEnchantTable rows from a tab-separated text asset. LoadTable passes
 * the asset to ParserManager.ReadFromTBLFile with a tab separator. For each parsed row it fills a
 * fresh AccEnchantTable by column name and adds it to m_AccEnchantTable under the value of its Key
 * column. The dictionary is created once in the constructor and LoadTable only adds to it, so a
 * second call keeps earlier rows and treats repeated keys as duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccEnchantTable
{
	/// <summary>
	/// Set from the Key column and used as the dictionary key. A row without a Key column keeps 0
	/// here, so a second such row is rejected as a duplicate of key 0.
	/// </summary>
	public int m_iIndex;
	public string m_strID;
	/// <summary>
	/// Twenty slots filled from columns Cost01 to Cost20, column NN going to index NN-1, so Cost01
	/// lands in m_iCost[0]; a slot whose column is absent stays 0.
	/// </summary>
	public int[] m_iCost = new int[20];
	/// <summary>
	/// Same layout as m_iCost, filled from Grade01 to Grade20; Grade20 lands in m_iGrade[19].
	/// </summary>
	public int[] m_iGrade = new int[20];
	public int m_iUpgradePoint;
};

public class AccEnchantTableContainer
{
	public Dictionary<int, AccEnchantTable> m_AccEnchantTable;
	
	public AccEnchantTableContainer()
	{
		m_AccEnchantTable = new Dictionary<int, AccEnchantTable>();
	}

	/// <summary>
	/// Returns false only when ReadFromTBLFile reports failure, and then the dictionary is left as
	/// it was. Otherwise it returns true, even if columns were unknown or rows were dropped as
	/// duplicates. A non-numeric or out-of-range value in a numeric column makes int.Parse throw,
	/// which ends the load with the rows added so far still stored.
	/// </summary>
	public bool LoadTable(TextAsset Table)
	{
		Dictionary<int, Dictionary<string, string>> Container = new Dictionary<int, Dictionary<string, string>>();    
		Container.Clear();
		
		//데이터 파일 읽기
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref Container))
		{
			// The outer key of Container is never read; a row's identity comes only from its own
			// Key column.
			foreach ( KeyValuePair<int, Dictionary<string, string>> tmpDic in Container)
			{
				AccEnchantTable Data = new AccEnchantTable();

				// Columns are matched by exact, case-sensitive name, so their order within a row
				// does not matter: a Cost03 value of 500 sets m_iCost[2] to 500 wherever that
				// column sits.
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
					else if(tmpData.Key.Equals("Grade01"))
					{
						Data.m_iGrade[0] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade02"))
					{
						Data.m_iGrade[1] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade03"))
					{
						Data.m_iGrade[2] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade04"))
					{
						Data.m_iGrade[3] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade05"))
					{
						Data.m_iGrade[4] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade06"))
					{
						Data.m_iGrade[5] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade07"))
					{
						Data.m_iGrade[6] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade08"))
					{
						Data.m_iGrade[7] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade09"))
					{
						Data.m_iGrade[8] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade10"))
					{
						Data.m_iGrade[9] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade11"))
					{
						Data.m_iGrade[10] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade12"))
					{
						Data.m_iGrade[11] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade13"))
					{
						Data.m_iGrade[12] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade14"))
					{
						Data.m_iGrade[13] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade15"))
					{
						Data.m_iGrade[14] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade16"))
					{
						Data.m_iGrade[15] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade17"))
					{
						Data.m_iGrade[16] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade18"))
					{
						Data.m_iGrade[17] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade19"))
					{
						Data.m_iGrade[18] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Grade20"))
					{
						Data.m_iGrade[19] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost01"))
					{
						Data.m_iCost[0] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost02"))
					{
						Data.m_iCost[1] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost03"))
					{
						Data.m_iCost[2] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost04"))
					{
						Data.m_iCost[3] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost05"))
					{
						Data.m_iCost[4] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost06"))
					{
						Data.m_iCost[5] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost07"))
					{
						Data.m_iCost[6] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost08"))
					{
						Data.m_iCost[7] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost09"))
					{
						Data.m_iCost[8] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost10"))
					{
						Data.m_iCost[9] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost11"))
					{
						Data.m_iCost[10] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost12"))
					{
						Data.m_iCost[11] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost13"))
					{
						Data.m_iCost[12] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost14"))
					{
						Data.m_iCost[13] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost15"))
					{
						Data.m_iCost[14] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost16"))
					{
						Data.m_iCost[15] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost17"))
					{
						Data.m_iCost[16] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost18"))
					{
						Data.m_iCost[17] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost19"))
					{
						Data.m_iCost[18] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("Cost20"))
					{
						Data.m_iCost[19] = int.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("UpgradePoint"))
					{
						Data.m_iUpgradePoint  = int.Parse(tmpData.Value);
					}
					else
					{
						// A column outside the handled set is logged by name and skipped, so an
						// extra column such as Cost21 shows up in the log instead of stopping the
						// load.
						Debug.Log("Oops.. AccEnchantTableContainer::LoadTable() ==>"+ tmpData.Key.ToString());
					}
				}
				
				// When the key is already present, the stored row is kept and the new one is
				// logged and dropped.
				if(m_AccEnchantTable.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. AccEnchantTableContainer::LoadTable() key duplicate ==>"+ Data.m_iIndex);
				}
				else
				{
					m_AccEnchantTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;
		}
		return false;
	}
}
