/*
 * Reads a tab-separated asset into m_CashTable keyed by each row's Key column, which is parsed as
 * a short and widened to int for the dictionary. Columns are copied by exact name into a new
 * CashTable, and unknown ones are ignored without logging. A repeated key keeps the row already
 * stored and logs the newcomer.
 */
using UnityEngine;
using System.Collections.Generic;

public class CashTable
{
	/// <summary>
	/// short.Parse throws OverflowException for a Key outside -32768 to 32767, so keys must fit
	/// that range even though the dictionary key is int.
	/// </summary>
	public short m_iIndex;
	public string m_strID;
	public string m_strIcon;
    public string m_strEventTypeTextIcon;
    public string m_strEventTypeIcon;
    public int m_iBuyMoney;
    public int m_iInitCashCount;
    public int m_iCashCount;
    public int m_iCashCount2;
    public int m_iBadgeCount;
    public int m_iGoldCount;
    public int m_iPurchaseType;
    public string m_strEventContents;
};

public class CashTableContainer
{
	public Dictionary<int, CashTable> m_CashTable;
	
	public CashTableContainer()
	{
		m_CashTable = new Dictionary<int, CashTable>();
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
				CashTable Data = new CashTable();

				foreach ( KeyValuePair<string, string> tmpData in tmpDic.Value)
				{
					if(tmpData.Key.Equals("Key"))
					{
						Data.m_iIndex = short.Parse(tmpData.Value);
					}
					else if(tmpData.Key.Equals("ID"))
					{
						Data.m_strID = tmpData.Value ;
					}
					else if (tmpData.Key.Equals("Icon"))
					{
						Data.m_strIcon = tmpData.Value;
					}
					else if (tmpData.Key.Equals("Icon2"))
					{
						// Icon2 fills m_strEventTypeTextIcon and Icon3 fills m_strEventTypeIcon.
						Data.m_strEventTypeTextIcon = tmpData.Value;
					}
					else if (tmpData.Key.Equals("Icon3"))
					{
						Data.m_strEventTypeIcon = tmpData.Value;
					}
					else if (tmpData.Key.Equals("String"))
					{
						// The column named String goes through int.Parse into m_iInitCashCount, so
						// its cells must hold integers.
						Data.m_iInitCashCount = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("BuyMoney"))
					{
						Data.m_iBuyMoney = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("CashCount"))
					{
						Data.m_iCashCount = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("CashCount2"))
					{
						Data.m_iCashCount2 = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("BadgeCount"))
					{
						Data.m_iBadgeCount = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("GoldCount"))
					{
						Data.m_iGoldCount = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("PurchaseType"))
					{
						Data.m_iPurchaseType = int.Parse(tmpData.Value);
					}
					else if (tmpData.Key.Equals("Contents"))
					{
						Data.m_strEventContents = tmpData.Value;
					}
					else
					{
					}
				}
				
				// The short index is widened to int here and in Add, so lookups by the same number
				// match.
				if(m_CashTable.ContainsKey(Data.m_iIndex))
				{
					Debug.Log("Oops.. CashTableContainer::LoadTable() key duplicate ==>" + Data.m_iIndex);
				}
				else
				{
					m_CashTable.Add(Data.m_iIndex, Data);
				}
			}
			
			return true;	
		}
		return false;
	}
}
