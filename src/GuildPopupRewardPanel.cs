using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Popup listing guild reward perks by guild level, with a detail pane for the selected entry.
/// </summary>
public class GuildPopupRewardPanel : MonoBehaviour
{
	// 프로퍼티
	// 팝업에 설정된 리스트
	public GameObject m_List;
	// 현재 선택된 아이템
	[HideInInspector] public GameObject m_ObjSelect = null;
	// 길드명
	public UILabel m_TextTitle = null;
	// 길드레벨
	public UILabel m_TextLevel = null;
	// 이미지 아이템
	public UISprite m_ImgItem = null;
	// 아이템 이름
	public UILabel m_TextItemName = null;
	// 해당레벨
	public UILabel m_TextItemLevel = null;
	// 효과 설명
	public UILabel m_TextEx = null;
	// 보상
	public UILabel m_TextExReward = null;
	// 추가옵션
	public UILabel m_TextOption = null;
	// UI 리스트
	[HideInInspector] public Dictionary< int, GameObject > m_UIList = new  Dictionary< int, GameObject >();
	// 길드 레벨
	int m_iLevel = -1;
	
	////////////////////////////////////////////////////////////////////////
	// 
	// 기본 함수
	// 
	////////////////////////////////////////////////////////////////////////

	////////////////////////////////////////////////////////////////////////
	// 기본 펑션
	// 시작시 설정
	public void Awake()
	{
		if( null != m_TextExReward )
		{
			m_TextExReward.text = TableManager.instance.GetMessage( 2146 );
		}
	}
	
	////////////////////////////////////////////////////////////////////////
	// 
	// 유저 정의 함수
	// 
	////////////////////////////////////////////////////////////////////////

	////////////////////////////////////////////////////////////////////////
	// 유저 정의 펑션
	// 설정
	public void Set()
	{
		if( null == m_TextTitle )
		{
			// Without the title label the popup is treated as not built, and the list is left
			// unchanged.
			return;
		}
		// 길드명, 레벨 설정
		m_TextTitle.text	= MyInfoMgr.instance.m_GuildInfo.m_strGuildName;
		m_TextLevel.text	= TableManager.instance.GetString( 1029 ) + MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel.ToString();
		m_iLevel			= MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel;
		
		// 기존에 설정된 UI리스트 삭제
		foreach( KeyValuePair< int, GameObject > kvp in m_UIList )
		{
			// Rows from the previous call must be destroyed before Clear, or they stay under the
			// grid unreferenced.
			DestroyObject( kvp.Value );
		}
		m_UIList.Clear();
		
		// 체크를 위한 스크롤러와 그리드 불러옴
		UIDraggablePanel	drag = m_List.GetComponent< UIDraggablePanel >();
		UIGrid	grid = m_List.GetComponentInChildren< UIGrid >();
		// Returning here skips both the list rebuild and the scroll setup.
		if( null == drag || null == grid )
		{
			return;
		}
		
		// 이미지 로드 태그에 겹치는 것이 많아서 UI 폴더에서 로드로 변경
		Object pfItem = Resources.Load( "UI/GuildListItemReward" );
		if( null != pfItem )
		{
			GameObject newItem;

			// Unlocked rewards are kept per reward type, holding only the one with the highest
			// reward level, so lower tiers of an unlocked type are hidden while every locked entry
			// is listed.
			Dictionary< int, int > noUseList = new Dictionary<int, int>();
			ArrayList iList = new ArrayList();			
			foreach( KeyValuePair< int, GuildRewardListTable > kvp in TableManager.instance.m_GuildRewardListTable.m_GuildRewardListTable )
			{
				GuildRewardListTable table = kvp.Value;
				if( null == table )
				{
					continue;
				}

				if( table.m_iLevel <= m_iLevel )
				{
					if( false == noUseList.ContainsKey(table.m_iRewardType) )
					{
						noUseList.Add(table.m_iRewardType, table.m_iID );
					}
					else
					{
						// Holds only IDs that came from this table, so the lookup cannot miss.
						GuildRewardListTable pussTable = TableManager.instance.m_GuildRewardListTable.m_GuildRewardListTable[noUseList[table.m_iRewardType]];
						// On equal reward levels the entry met first is kept.
						if( pussTable.m_iRewardLevel < table.m_iRewardLevel )
						{
							noUseList[table.m_iRewardType] = table.m_iID;
						}
					}
				}
				else
				{
					iList.Add(table.m_iID);
				}
			}

			foreach( KeyValuePair< int, int > kvp in noUseList )
			{
				iList.Add(kvp.Value);
			}

			// Sorting by ID merges the unlocked and locked entries into one order; the first after
			// sorting becomes the initial selection.
			iList.Sort();

		    foreach ( int key in iList )
			{
				GuildRewardListTable table = TableManager.instance.m_GuildRewardListTable.m_GuildRewardListTable[key];
				if( null == table )
				{
					continue;
				}
				newItem	= Object.Instantiate( pfItem ) as GameObject;
				newItem.transform.parent = grid.transform;
				newItem.transform.localPosition = Vector3.zero;
				newItem.transform.localScale = Vector3.one;
                newItem.transform.localRotation = Quaternion.identity;		// 로테이션 초기화 해줌
				newItem.GetComponent< UIDragPanelContents >().draggablePanel = drag;
				newItem.GetComponent< GuildPopupRewardItemUI >().SetParent( this.gameObject );
				
				// 길드 레벨과 비교하여 해금 여부 판단
				bool bIsLock = false;
				// Same level test as the split above, so only entries above the guild level are
				// locked.
				if( table.m_iLevel > m_iLevel )
				{
					bIsLock = true;
				}
				
				// 설정
				newItem.GetComponent< GuildPopupRewardItemUI >().SetData( table, bIsLock );
				
				// 리스트 첫번째는 선택 활성화
				if( m_UIList.Count == 0 )
				{
					// 아이템 정보 설정
					SetItemInfo( table.m_iID, bIsLock );
					// 배경 활성화
					newItem.GetComponent< GuildPopupRewardItemUI >().EnableBgOn();
				}
				
				// 리스트에 설정
				m_UIList.Add( table.m_iID, newItem );
			}
		}
		
		// 코루틴으로 위치 잡아줌
		StartCoroutine( ListRePos() );

		// 위치 초기화
		drag.ResetPosition();
		
		// 스크롤바 컨트롤
		if( m_List.activeSelf )
		{
			// Dragging is enabled only when more than three rows exist.
			if( m_UIList.Count > 3 )
			{
				drag.enabled = true;
			}
			else
			{
				drag.enabled = false;
			}
		}
	}
	
	////////////////////////////////////////////////////////////////////////
	// 유저 정의 펑션
	// 아이템 정보 설정
	public void SetItemInfo( int iKey, bool bIsLock )
	{
		// The indexer throws on an unknown key, so the null check below only covers null entries
		// stored in the table.
		GuildRewardListTable	table = TableManager.instance.m_GuildRewardListTable.m_GuildRewardListTable[iKey];
		if( null == table )
		{
			return;
		}
		
		// 아이콘 설정
		if( null != m_ImgItem )
		{
			m_ImgItem.spriteName = table.m_strIconFillName;
			m_ImgItem.MakePixelPerfect();
		}
		
		// 이름 설정
		if( null != m_TextItemName )
		{
			m_TextItemName.text = table.m_strItemName;
		}
		
		// 레벨 텍스트 설정
		if( null != m_TextItemLevel )
		{
			// 레벨이 잠겨 있음
			if( bIsLock )
			{
				m_TextItemLevel.text  = TableManager.instance.GetString( 1029 ) + table.m_iLevel.ToString() + TableManager.instance.GetString( 1043 );
				// Locked level text is shown in red with a suffix string; unlocked text is white.
				m_TextItemLevel.color = new Color( 1.0f, 0.35686274509f, 0.35686274509f, 1.0f );
			}
			// 레벨이 풀려 있음
			else if( false == bIsLock )
			{
				m_TextItemLevel.text  = TableManager.instance.GetString( 1029 ) + table.m_iLevel.ToString();
				m_TextItemLevel.color = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
			}
		}
		
		// 이펙트 텍스트 설정
		if( null != m_TextEx )
		{
			m_TextEx.text = table.m_strItemContens2;
		}
		
		// 옵션 텍스트 설정
		if( null != m_TextOption )
		{
			m_TextOption.text = table.m_strItemContens;
		}
	}
	
	IEnumerator ListRePos()
	{
		// Waits one frame so the instantiated rows are in place before Reposition.
		yield return null;

		// 체크를 위한 스크롤러와 그리드 불러옴
		UIGrid	ngUIGrid = m_List.GetComponentInChildren< UIGrid >();
		if( null != ngUIGrid )
		{
			ngUIGrid.Reposition();
		}
	}
	
	// 버튼 함수 - 뒤로가기
	public void BtnCancel()
	{
		gameObject.SetActive( false );
	}

}
