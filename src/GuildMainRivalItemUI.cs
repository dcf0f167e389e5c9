/*
 * Fills one row of the guild main screen's rival list, with most labels blanked and fixed rank and
 * medal values. SetData is the entry point: it calls SetRank to show a rank as digit sprites
 * across three image slots, calls SetMedal, then writes the labels, each only if it is assigned.
 * Enable and OnClick do nothing.
 */
using UnityEngine;

public class GuildMainRivalItemUI : MonoBehaviour {

	public UISprite				m_ImgMedal;
	public UILabel				m_TextName;
	public UILabel				m_TextMaster;
	public UILabel				m_TextNumber;
	public UILabel				m_TextMatchResult;
	/// <summary>
	/// Digit slots for the rank: index 2 holds the ones digit, 1 the tens, 0 the hundreds, and 1
	/// alone shows a single-digit rank.
	/// </summary>
	public GameObject[]			m_ImgRank = new GameObject[3];

	public void Enable()
	{

	}

	public void OnClick()
	{

	}

	/// <summary>
	/// Rank and medal are passed as 1, so the single-digit branch of SetRank runs and the medal is
	/// hidden.
	/// </summary>
	public void SetData()
	{		
		SetRank(1);
		SetMedal(1);

		if(null != m_TextName)
		{
			m_TextName.text = string.Empty;
		}
		if(null != m_TextMaster)
		{
			m_TextMaster.text = TableManager.instance.GetString(1024) + string.Empty;
		}
		if(null != m_TextNumber)
		{
			m_TextNumber.text = string.Empty;
		}
		if(null != m_TextMatchResult)
		{
			// Joins table strings 29, 1030 and 30 in that order; the empty strings between them
			// add nothing.
			m_TextMatchResult.text = string.Empty +
								TableManager.instance.GetString(29) + string.Empty +
								TableManager.instance.GetString(1030) + string.Empty +
								TableManager.instance.GetString(30);
		}
	}

	private void SetRank(int iRank)
	{
		// All three slots are indexed below, so one missing slot skips the whole rank display.
		if(null == m_ImgRank[0] || null == m_ImgRank[1] || null == m_ImgRank[2])
		{
			return;
		}
		
		// Three digits, e.g. 123 gives 3 in slot 2, 2 in slot 1 and 1 in slot 0.
		if(iRank > 99)
		{
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRank % 100 % 10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRank % 100 / 10).ToString();
			m_ImgRank[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRank / 100).ToString();
			// Slot 2 moves 5 units left and slot 0 moves 5 units right, since subtracting
			// Vector3.left adds to x.
			m_ImgRank[2].transform.localPosition -= Vector3.right * 5;
			m_ImgRank[0].transform.localPosition -= Vector3.left * 5;
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[0].GetComponent<UISprite>().MakePixelPerfect();

			for(byte i = 0; i < 3; ++i)
			{
				m_ImgRank[i].SetActive(true);
				m_ImgRank[i].transform.localScale *= 0.7f;
			}
		}
		else if(iRank > 9)
		{
			m_ImgRank[2].SetActive(true);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[0].SetActive(false);

			m_ImgRank[2].transform.localPosition 
				= new Vector3(-226, m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);

			m_ImgRank[1].transform.localPosition 
				= new Vector3(-250, m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);

			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRank % 10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRank / 10).ToString();
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if(iRank > 0)
		{
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[2].SetActive(false);
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + iRank.ToString();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(false);
			m_ImgRank[2].SetActive(false);
		}
	}

	/// <summary>
	/// iRank is not read: the medal sprite is hidden whenever it is assigned.
	/// </summary>
	private void SetMedal(int iRank)
	{
		if(null == m_ImgMedal)
		{
			return;
		}

		m_ImgMedal.gameObject.SetActive(false);
	}
}
