/*
 * On enable, fills the first label with the battle opponent's nickname from the friend info.
 */
using UnityEngine;

public class VsUserInfo : MonoBehaviour 
{
	public UISprite m_Photo;
	public UILabel[] m_Text = new UILabel[2];	

	void OnEnable()
	{
		Protocol.neighbor_info Friend = MyInfoMgr.instance.GetFriendInfo( MyInfoMgr.instance.BattleUserName );
		
		m_Text[0].text = Friend.m_Nickname;
	}
}
