/*
 * Reads a tab-separated reward table into TournamentRewardTable rows keyed by ID.
 * ParserManager.ReadFromTBLFile yields one column-to-value dictionary per row, and LoadTable maps
 * each known column name onto a field. The two reward columns of each kind fill index 0 and index
 * 1 of the reward arrays. The container's dictionary is never cleared, so a second LoadTable call
 * keeps the earlier rows and logs every repeated ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Nettention.Proud;

public class TournamentRewardTable 
{
	public int m_iID;
	public int m_iCost;
	public int m_iWinNumber;
	/// <summary>
	/// Each reward array has exactly two slots: columns ending in 1 fill index 0 and columns ending
	/// in 2 fill index 1.
	/// </summary>
	public int[] m_iRewardType = new int[ 2 ];
	public int[] m_iRewardID = new int[ 2 ];
	public string[] m_strRewardID = new string[ 2 ];
	public int[] m_iRewardNumber = new int[ 2 ];
	public string[] m_strRewardIcon = new string[2];
	public int m_iWorldScore;
	public int m_iGuildScore;
	public int m_iTournamentScore;
	public int m_iChampionScore;
	public string m_strContents1;
	public string m_strContents2;
}

public class TournamentRewardTableContainer 
{
	/// <summary>
	/// Rows are keyed by m_iID; a row without an ID column keeps the default 0 and is stored under
	/// key 0.
	/// </summary>
	public Dictionary<int, TournamentRewardTable> m_TournamentRewardTable;
	
	public TournamentRewardTableContainer()
	{
		m_TournamentRewardTable = new Dictionary<int, TournamentRewardTable>();

	}

	public bool LoadTable( TextAsset Table )
	{
		Dictionary<int, Dictionary<string, string>> Result = new Dictionary<int, Dictionary<string, string>>();
		
		Result.Clear();

		// LoadTable returns false only when the parser fails; otherwise it returns true even if
		// some rows were skipped or columns were unknown.
		if( ParserManager.ReadFromTBLFile( Table, "\t", ref Result ) == true )
		{
			foreach( KeyValuePair<int, Dictionary<string, string>> Res in Result )
			{
				TournamentRewardTable NewTable = new TournamentRewardTable();

				foreach( KeyValuePair<string, string> Inner in Res.Value )
				{
					// int.Parse throws FormatException on a non-numeric cell, which aborts the
					// load and leaves only the rows added before it.
					if( Inner.Key.Equals ("ID") == true)
					{
						NewTable.m_iID = int.Parse( Inner.Value );
					}
					else if(Inner.Key.Equals ("Cost") == true)
					{
						NewTable.m_iCost = int.Parse( Inner.Value );
					}
					else if(Inner.Key.Equals ("WinNumber") == true)
					{
						NewTable.m_iWinNumber = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardType1") == true)
					{
						NewTable.m_iRewardType[0] = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardKey1") == true)
					{
						// RewardKey columns hold the numeric reward ID, while RewardID columns are
						// stored as text in m_strRewardID.
						NewTable.m_iRewardID[0] = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardID1") == true)
					{
						NewTable.m_strRewardID[0] = Inner.Value;	
					}
					else if(Inner.Key.Equals ("RewardNumber1") == true)
					{
						NewTable.m_iRewardNumber[0] = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardIcon1") == true)
					{
						NewTable.m_strRewardIcon[0] = Inner.Value;	
					}
					else if(Inner.Key.Equals ("RewardType2") == true)
					{
						NewTable.m_iRewardType[1] = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardKey2") == true)
					{
						NewTable.m_iRewardID[1] = int.Parse( Inner.Value );	
					}					
					else if(Inner.Key.Equals ("RewardID2") == true)
					{
						NewTable.m_strRewardID[1] = Inner.Value;	
					}
					else if(Inner.Key.Equals ("RewardNumber2") == true)
					{
						NewTable.m_iRewardNumber[1] = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("RewardIcon2") == true)
					{
						NewTable.m_strRewardIcon[1] = Inner.Value;	
					}
					else if(Inner.Key.Equals ("WorldScore") == true)
					{
						NewTable.m_iWorldScore = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("GuildScore") == true)
					{
						NewTable.m_iGuildScore = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("TournamentScore") == true)
					{
						NewTable.m_iTournamentScore = int.Parse( Inner.Value );	
					}
					else if(Inner.Key.Equals ("ChampionScore") == true)
					{
						NewTable.m_iChampionScore = int.Parse( Inner.Value );	
					}	
					else if(Inner.Key.Equals ("Contents1") == true)
					{
						NewTable.m_strContents1 = Inner.Value;	
					}	
					else if(Inner.Key.Equals ("Contents2") == true)
					{
						NewTable.m_strContents2 = Inner.Value;	
					}
					else
					{
						// An unknown column is only logged, and the row is still stored.
						Debug.Log("Oops.. TournamentRewardTableContainer::LoadTable() ==>" + Inner.Key.ToString());
					}
				}

				// The first row with a given ID wins; a later duplicate is logged and dropped.
				if( m_TournamentRewardTable.ContainsKey( NewTable.m_iID ) == true )
				{
					Debug.Log("Oops.. TournamentRewardTableContainer::LoadTable() key duplicate ==>" + NewTable.m_iID);	
				}
				else
				{			
					m_TournamentRewardTable.Add( NewTable.m_iID, NewTable ) ;
				}
			}

			return true;
		}
		return false;
	}
}
