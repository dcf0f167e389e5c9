/*
 * Loads option settings from a tab-separated text asset into m_OptionTable, keyed by the "Key"
 * column. ReadFromTBLFile returns one column map per data row. LoadTable parses integers with
 * int.Parse and the ten step columns with float.Parse, fills an OptionTable, and stores it unless
 * the key already exists. Unknown columns are logged and skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

//옵션 설정 테이블 관련
public class OptionTable
{
	public int m_iIndex;
	public string m_strID;
	public string m_strName;
	public int m_iChType;
	public int m_iOptionType;
	public string m_strContents;
	public string m_Label;
	/// <summary>
	/// There are exactly ten slots, filled from columns step1 through step10 into indices 0 through
	/// 9. Steps without a column stay 0.
	/// </summary>
	public float[] m_fStep = new float[10];
}

public class OptionTableContainer
{
	public Dictionary<int, OptionTable> m_OptionTable;
	
	public OptionTableContainer()
	{
		m_OptionTable = new Dictionary<int, OptionTable>();
	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string,string>> TempData = new Dictionary<int, Dictionary<string, string>>();
		TempData.Clear();
		
		if(ParserManager.ReadFromTBLFile(Table, "\t", ref TempData))
		{
			foreach( var Data in TempData)
			{
				OptionTable tableCache = new OptionTable();

				foreach( var Column in Data.Value )
				{
					// Column names are case-sensitive: lowercase "step1", "contents" and "label"
					// match, while "Step1" would be logged as unknown. "CharacterID" fills
					// m_iChType and "Type" fills m_iOptionType.
					if( Column.Key.Equals("Key") ) 										tableCache.m_iIndex							= int.Parse( Column.Value );
					else if( Column.Key.Equals("ID") ) 							tableCache.m_strID 							= Column.Value;
					else if( Column.Key.Equals("Name") ) 							tableCache.m_strName						    = Column.Value;
					else if( Column.Key.Equals("CharacterID") )			 	tableCache.m_iChType 							= int.Parse( Column.Value );
					else if( Column.Key.Equals("Type") ) 						tableCache.m_iOptionType = int.Parse( Column.Value );
					else if( Column.Key.Equals("step1")) 								tableCache.m_fStep[0] 								= float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step2")) 								tableCache.m_fStep[1]								= float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step3"))								tableCache.m_fStep[2]  								= float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step4"))								tableCache.m_fStep[3]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step5"))								tableCache.m_fStep[4]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step6"))								tableCache.m_fStep[5]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step7"))								tableCache.m_fStep[6]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step8"))								tableCache.m_fStep[7]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step9"))								tableCache.m_fStep[8]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("step10"))								tableCache.m_fStep[9]  		 		          = float.Parse( Column.Value, CultureInfo.InvariantCulture );
					else if( Column.Key.Equals("contents") )						tableCache.m_strContents 					= Column.Value;
					else if( Column.Key.Equals("label") )							tableCache.m_Label								= Column.Value;					
					else Debug.Log("Oops.. OptionTableContainer::LoadTable() ==>" + Column.Key.ToString());
				}
				
				// A duplicate key keeps the first row and logs the later one.
				if( m_OptionTable.ContainsKey( tableCache.m_iIndex ) )
				{
					Debug.Log("Oops.. OptionTableContainer::LoadTable() key duplicate ==>" + tableCache.m_iIndex);
				}
				else
				{
					m_OptionTable.Add( tableCache.m_iIndex , tableCache );
				}
			}
			
			return true;
		}
		
		return false;
	}
}
