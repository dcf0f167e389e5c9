/*
 * Splits delimited text into dictionaries for the table containers. ReadFromTBLFile maps each line
 * after the header to column-name/cell pairs keyed by row number. ReadComment fills up to six
 * slots from a slash-separated string, and ReadMessage pairs alternating pieces as key and value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

// TBL 포맷을 읽어 해당 정보를 뽑아내는 클래스
internal static class ParserManager
{
	// Table Data 파일 읽기
	public static bool ReadFromTBLFile( TextAsset Table ,string StrToken, ref Dictionary<int, Dictionary<string,string>> TempData )	
	{
		try
		{
			TextAsset ParseData = Table;
			
			StringReader readData = new StringReader(ParseData.text);
	
			string strData = string.Empty;
			int iRow = 0;
			
			Dictionary<int, string> Column = new Dictionary<int, string>();
			Column.Clear();
	
			while( (strData = readData.ReadLine() ) != null  )
			{
				if( 0 != iRow )
				{
					int iCol = 0;
					string strCol;
	
					// StrToken is a regex pattern, and the tab passed by the containers matches
					// literally. For example, header "Key\tName" and line "3\tSword" give
					// TempData[1] = {Key:"3", Name:"Sword"}.
					Regex expression = new Regex(StrToken);
		
					Dictionary<string,string> ColAndData = new Dictionary<string,string>();
					ColAndData.Clear();
					
					foreach (string r in expression.Split(strData))
					{
						// A cell beyond the header's columns gets a null name, and Add then
						// throws. The catch logs the error and returns false, with earlier rows
						// left in TempData.
						Column.TryGetValue( iCol , out strCol);	
						ColAndData.Add( strCol , r );
						++iCol;
					}
				
					TempData.Add( iRow , ColAndData );
				}
				else
				{
					Regex expression = new Regex(StrToken);
					int iCol = 0;
					
					foreach (string r in expression.Split(strData))
					{
						Column.Add( iCol , r );
						++iCol;
					}
				}
				
				++iRow;
			}

			readData.Close();

			return true;
		}
		catch(System.Exception e)
		{
			Debug.Log(e.Message);
		}
		
		return false;
	}
	
	public static bool ReadComment( string strComment, string[] CommentList) 
	{
		try
		{
			if (strComment == string.Empty || strComment == null)
			{
				for (int i = 0; i < 6; ++i)
				{
					CommentList[i] = string.Empty;
				}
				
				return true;
			}
			
			int iCol = 0;
			Regex expression = new Regex("/");
			
			// Pieces past the sixth are dropped. With fewer pieces, such as "a/b", only slots 0
			// and 1 change.
			foreach (string r in expression.Split(strComment))
			{
				CommentList[iCol] = r;
				++iCol;

				if (iCol >= 6)
					break;
			}
			return true;
		}
		catch(System.Exception e)
		{
			Debug.Log(e.Message);
			return false;
		}
	}

	public static bool ReadMessage(string Notice, string StrToken, ref Dictionary<string,string> TempData )	
	{
		string    str_ID = string.Empty ;
		bool isID = false;	
		Regex expression = new Regex(StrToken);

		// For example, "a|1|b" with token "\|" adds a=1 and leaves b unpaired. The filled
		// dictionary is the result, since the return value is always false.
		foreach(string str in expression.Split(Notice))
		{
			if(isID){
				isID = false;
				TempData.Add(str_ID, str);
			}else{
				isID = true;
				str_ID = str;
			}
		}
		return false;
	}
}
