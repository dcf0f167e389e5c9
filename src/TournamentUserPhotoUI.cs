/*
 * Draws one tournament bracket slot. It looks up the team key stored for the slot index, then that
 * team's match info, and shows a photo, a loss marker or an empty-slot marker.
 */
using UnityEngine;
using Protocol;

public class TournamentUserPhotoUI : MonoBehaviour 
{
	public UISprite m_ImgBack = null;
	public UISprite m_ImgState = null;
	public UITexture m_TexPhoto = null;

	public void UpdatePhoto(int iIndex)
	{
		if ( MyInfoMgr.instance.TournamentTeamSlotList.ContainsKey(iIndex) )
		{
			long lKey = MyInfoMgr.instance.TournamentTeamSlotList[iIndex];
			
			// If the slot has a key but no match info, all three widgets keep whatever state they
			// had.
			if( MyInfoMgr.instance.TournamentTeamInfoList.ContainsKey( lKey ) )
			{
				tournament_match_info UserInfo = MyInfoMgr.instance.TournamentTeamInfoList[lKey];

				if( false == UserInfo.m_bLose )
				{
					m_ImgState.gameObject.SetActive( false );
					m_ImgBack.gameObject.SetActive( true );
					m_TexPhoto.gameObject.SetActive( true );

					// The photo is loaded only for a player still in the tournament.
					TableManager.instance.LoadPhotoFile(UserInfo.m_ID, UserInfo.m_strPhotoUrl, m_TexPhoto) ;
				}
				else if( UserInfo.m_bLose )
				{
					m_ImgBack.gameObject.SetActive( false );
					// A player who has lost keeps the photo visible with the cross sprite over it.
					// The texture is not reloaded, so it shows whatever was loaded earlier.
					m_TexPhoto.gameObject.SetActive( true );
					m_ImgState.gameObject.SetActive( true );

					m_ImgState.spriteName = "img_tournament_player_lose_x";
					m_ImgState.MakePixelPerfect();
				}
			}
		}
		else
		{
			// With no entry for this index, the photo and back are hidden and the empty marker is
			// shown.
			m_ImgBack.gameObject.SetActive( false );
			m_TexPhoto.gameObject.SetActive( false );
			m_ImgState.gameObject.SetActive( true );

			m_ImgState.spriteName = "img_tournament_player_empty";
			m_ImgState.MakePixelPerfect();
		}
	}
}
