/*
 * Fills one guild ranking row: the rank as digit sprites, the master label and name, the guild
 * name and the points with thousands separators. Each label is optional and filled only when
 * assigned, while SetRank needs all three m_RankObj entries to be set.
 */
using UnityEngine;
using Protocol;

//#################################################################
//
// 길드 랭킹 목록의 한 항목을 보여준다.
//
//#################################################################

public class GuildRankingListUI : MonoBehaviour
{
	//#################################################################
	// Member Variables
	//#################################################################

	public UILabel m_TextMaster;									// 마스터 표시 라벨
	public UILabel m_TextMasterValue;								// 마스터 이름표시 라벨
	public UILabel m_TextName;										// 길드 이름표시 라벨
	public UILabel m_textValue;										// 해당 값을 표시

	/// <summary>
	/// Rank digit slots: [0] hundreds, [1] tens or a single big digit, [2] units.
	/// </summary>
	public UnityEngine.GameObject[] m_RankObj = new UnityEngine.GameObject[3];
	
	//#################################################################
	// Memthod
	//#################################################################

	public void SetItemText( guild_list_info Info )
	{
		SetRank( Info.m_iNumber );

		// The null checks let a row prefab leave out any of these labels.
		if( null != m_TextMaster )
			m_TextMaster.text = TableManager.instance.GetString( 1024 ) + ":";

		if( null != m_TextMasterValue )
			m_TextMasterValue.text = Info.m_strMasterNickName;

		if( null != m_TextName )
			m_TextName.text = Info.m_strGuildName;

		// Groups digits with commas, e.g. 1234567 gives "1,234,567"; the final 0 placeholder makes
		// zero print as "0".
		if( null != m_textValue )
		    m_textValue.text = string.Format("{0:#,###,###0}", Info.m_iGuildPoint);
	}
	
	private void SetRank(int iRanking)
    {
        // Three digits in small sprites, e.g. 123 gives [0]="1", [1]="2", [2]="3". The units slot
        // moves 5 units left and the hundreds slot 5 right, and all three are scaled to 0.7; these
        // changes are relative to the current transform, not fixed values.
        if (iRanking > 99)
        {
            m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking % 10).ToString();
            m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking % 100 / 10).ToString();
            m_RankObj[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking / 100).ToString();

            m_RankObj[2].transform.localPosition -= ( Vector3.right * 5.0f );
            m_RankObj[0].transform.localPosition -= ( Vector3.left * 5.0f );
            
            m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
            m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
            m_RankObj[0].GetComponent<UISprite>().MakePixelPerfect();
            for (byte i = 0; i < 3; ++i)
            {
                m_RankObj[i].SetActive(true);
                m_RankObj[i].transform.localScale *= 0.7f;
            }
        }
		else if( iRanking > 9 )
		{
			// 등수 셋팅
			m_RankObj[ 2 ].SetActive( true );
			m_RankObj[ 1 ].SetActive( true );
			m_RankObj[ 0 ].SetActive( false );

            // Two digits go at fixed x positions, tens at -250 and units at -221, e.g. 42 gives
            // [1]="4" and [2]="2".
            m_RankObj[2].transform.localPosition = new Vector3(-221, m_RankObj[2].transform.localPosition.y, m_RankObj[2].transform.localPosition.z);
            m_RankObj[1].transform.localPosition = new Vector3(-250, m_RankObj[1].transform.localPosition.y, m_RankObj[1].transform.localPosition.z);

			m_RankObj[ 2 ].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ( iRanking % 10 ).ToString();
			m_RankObj[ 1 ].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ( iRanking / 10 ).ToString();
			
			m_RankObj[ 2 ].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[ 1 ].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if( iRanking > 0 )
		{
			m_RankObj[ 0 ].SetActive( false );
			m_RankObj[ 1 ].SetActive( true );
			m_RankObj[ 2 ].SetActive( false );

			// Ranks 1–9 use the large sprite set in the middle slot only; zero or negative ranks
			// hide all slots.
			m_RankObj[ 1 ].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + iRanking.ToString();
            m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			m_RankObj[ 0 ].SetActive( false );
			m_RankObj[ 1 ].SetActive( false );
			m_RankObj[ 2 ].SetActive( false );
		}
	}
}
