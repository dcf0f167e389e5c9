/*
 * Scrolls tournament-win notices leftward one queued name at a time and persists across scene
 * loads; Update moves the text each frame and calls NextPlay once it has fully passed, which shows
 * the next name or destroys the notice when the queue is empty.
 */
using UnityEngine;
using System.Linq;

public class InTournamentNotice : MonoBehaviour
{

	public	UILabel		m_Text;
	public	Transform	m_TranText;
	int					m_iTextLength;
	Vector3 m_vStartPos = Vector3.right * 480f + Vector3.back * 10;
	float m_fSpeed = 80f;
	
	void Awake()
	{
		DontDestroyOnLoad( this );
	}
	
	public void NextPlay()
	{		
		if( MyInfoMgr.instance.TournamentWinNotice.Count == 0)
		{
			this.gameObject.SetActive(false);
			DestroyObject(this.gameObject);
			LobbyMgr.instance.m_TournamentWinNotice = null;
			return;
		}
		m_Text.text = TableManager.instance.GetMessage(4008).Replace("%n", MyInfoMgr.instance.TournamentWinNotice.First<string>());
		m_TranText.localPosition = m_vStartPos;
		m_iTextLength = m_Text.text.Length * 25;
		
		MyInfoMgr.instance.TournamentWinNotice.RemoveAt(0);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Text width is estimated at 25 units per character, so 20 characters switch below x = 480
		// - 960 - 500 = -980.
		if( m_TranText.localPosition.x < ( m_vStartPos.x - 960f -m_iTextLength ) )
		{			
			NextPlay();
		}
		else
		{
			m_TranText.localPosition += Vector3.left * m_fSpeed * Time.deltaTime;
		}
	}
}
