/*
 * Loads position, scale and rotation vectors for sub-dress entries from a tab-separated TextAsset
 * into a dictionary keyed by the ID column. The nine float columns of each parsed row are written
 * one component at a time into three Vector3 fields of a new SubDressScaleTable.
 */
using UnityEngine;
using System;
using System.Collections.Generic; 
using System.Globalization;

public class SubDressScaleTable {
	public	int m_iIndex;
	public	string m_strName;
	/// <summary>
	/// Vector3 is a struct held in a field, so LoadTable can assign vPos.x and the other components
	/// in place; a missing column leaves that component 0.
	/// </summary>
	public Vector3 vPos;
	public Vector3 vScale;
	public Vector3 vRotate;
}

public class SubDressScaleTableContainer
{
	/// <summary>
	/// Keyed by the ID column, which fills m_iIndex here, unlike the loaders keyed by Key.
	/// </summary>
	public Dictionary<int, SubDressScaleTable> m_SubDressScaleTable;
	
	public SubDressScaleTableContainer()
	{
		m_SubDressScaleTable = new Dictionary< int, SubDressScaleTable >();
	}
	
	/// <summary>
	/// Returns false only on a parser failure. A float cell that fails to parse throws.
	/// </summary>
	public bool LoadTable( TextAsset Table )
	{

		Dictionary< int, Dictionary< string, string > > TableList = new Dictionary< int, Dictionary< string, string > >();
		TableList.Clear();

		if ( ParserManager.ReadFromTBLFile( Table, "\t",  ref TableList ) )
		{
			foreach( KeyValuePair<int, Dictionary< string, string > > pair in TableList )
			{
				SubDressScaleTable element = new SubDressScaleTable();
				

				foreach( KeyValuePair<String, String> pair2 in pair.Value )
				{
				
					// Headers are case-sensitive, and floats parse with InvariantCulture so a dot
					// is always the decimal separator. For example, a row with ScX 2, ScY 2 and no
					// ScZ yields vScale (2, 2, 0). Unknown columns are logged.
					if( pair2.Key.Equals( "ID" ) )
						element.m_iIndex = int.Parse( pair2.Value );
					else if( pair2.Key.Equals( "Name" ) )
						element.m_strName = pair2.Value;
					else if( pair2.Key.Equals( "PosX" ) )
						element.vPos.x = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "PosY" ) )
						element.vPos.y = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "PosZ" ) )
						element.vPos.z = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "ScX" ) )
						element.vScale.x = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "ScY" ) )
						element.vScale.y = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "ScZ" ) )
						element.vScale.z = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "RotateX" ) )
						element.vRotate.x = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "RotateY" ) )
						element.vRotate.y = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else if( pair2.Key.Equals( "RotateZ" ) )
						element.vRotate.z = float.Parse( pair2.Value, CultureInfo.InvariantCulture );
					else
						Debug.Log( "Oops.. SubDressScaleTableContainer::LoadTable() ==>" + pair2.Key.ToString() );
				}

				// A repeated ID keeps the first stored row; the later one is only logged.
				if( m_SubDressScaleTable.ContainsKey( element.m_iIndex ) )
					Debug.Log( "Oops.. SubDressScaleTableContainer::LoadTable() key duplicate ==>" + element.m_iIndex );
				else
					m_SubDressScaleTable.Add ( element.m_iIndex, element );
			}
			
			return true;
		}
		
		return false;
	}
}
