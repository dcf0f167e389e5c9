/*
 * Shows a paged tutorial whose titles and images are downloaded from the table server. OnEnable
 * starts SetTextureLoad the first time, which waits for SetTitleLoad to fill the comma-separated
 * title list and then fetches each image named in the comma-separated image list, one after
 * another. The first finished image shows page 0, and each later one only refreshes the buttons so
 * the player can page while loading continues. After a complete load, later enables reuse the
 * cached lists.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public UITexture 	m_TutorialImage;
	public UILabel 		m_TetleText;
	public UIDraggablePanel m_Panel;
	public GameObject[] m_Btn = new GameObject[2];

	List<string> m_Title = new List<string>();
	List<Texture2D> m_Image = new List<Texture2D>();

	int m_iPage = 0;
	bool m_bLoad = false;
	int m_iLoadPage = 0;
	
	void OnDestroy()
	{
		m_Title.Clear();
		m_Image.Clear();

		m_Btn[0] = null;
		m_Btn[1] = null;	
		m_TetleText = null;
		m_Panel = null;		
		
		// Clears the texture slot on the UITexture's material so it no longer points at a
		// downloaded texture.
		m_TutorialImage.material.SetTexture("_MainTex", null);
		m_TutorialImage = null;
	}
	
	void SetPage()
	{		
		// Page m_iPage must exist in both m_Title and m_Image; a title list shorter than the image
		// list throws ArgumentOutOfRangeException here.
		m_TetleText.text = m_Title[m_iPage];
		
		m_TutorialImage.material.SetTexture("_MainTex", m_Image[m_iPage] );
		m_TutorialImage.MakePixelPerfect();		
		m_TutorialImage.MarkAsChanged();
		m_TutorialImage.gameObject.SetActive(false);	
		m_TutorialImage.gameObject.SetActive(true);	
		
		m_Panel.ResetPosition();
		SetBtn();
	}
	
	void SetBtn()
	{
		// m_Btn[0] moves back and is hidden on page 0; m_Btn[1] moves forward.
		if( m_iPage == 0 )
			m_Btn[0].SetActive(false);
		else
			m_Btn[0].SetActive(true);						
		
		// m_iLoadPage counts every image URL tried, failed ones included; a failed image keeps a
		// null entry, so it matches m_Image.Count.
		if( m_iPage == (m_iLoadPage-1) )
			m_Btn[1].SetActive(false);		
		else
			m_Btn[1].SetActive(true);	
	}
	
	IEnumerator SetTitleLoad() 
    {
		string FilePath = TableManager.instance.url + TableManager.instance.TablePath + "notice/TutorialTitle.txt";
		
 		using (WWW www = new WWW (FilePath)) 
		{
			yield return www;
			
			// On a download error m_Title stays empty, which makes SetTextureLoad stop before any
			// image is requested.
			if (www.error != null)
			{
                yield break;
			}		

			string ReadText = Encoding.Default.GetString( www.bytes );
			
			string[] testText = ReadText.Split(new char [] {','});
                
            foreach (string strInfo in testText)
			{					
				m_Title.Add(strInfo);							
			}
		}
	}
	
	IEnumerator SetTextureLoad() 
    {
		yield return StartCoroutine ( SetTitleLoad() );
		// Stopping here leaves m_bLoad false, so the next OnEnable tries both downloads again.
		if( m_Title.Count == 0 )
			yield break;
		
		string FilePath = TableManager.instance.url + TableManager.instance.TablePath + "notice/Tutorial.txt";
		
 		using (WWW www = new WWW (FilePath)) 
		{
			yield return www;
			
			if (www.error == null)
			{
				string ReadText = Encoding.Default.GetString( www.bytes );
				
				string[] testText = ReadText.Split(new char [] {','});
	                
	            foreach (string strInfo in testText)
				{					
					using (WWW tex = new WWW ( TableManager.instance.url + TableManager.instance.TablePath + "notice/image/" + strInfo)) 
					{
						yield return tex;
										
						if (tex.error == null)
						{
							m_Image.Add(tex.texture);
						}
						else
						{
							// Keep the slot so each title stays paired with its image.
							m_Image.Add(null);
						}
					}				
					
					m_iLoadPage++;				
					// The first image, failed or not, shows page 0. Later images only update the
					// buttons: with two images tried and page 0 shown, m_iLoadPage is 2, so the
					// next button reappears.
					if( m_iLoadPage == 1 )
					{
						SetPage();
					}
					else
					{
						SetBtn();
					}
					
					// Waits one frame before the next image request.
					yield return null;
				}
				// This is set only when the list download succeeds, so OnEnable retries otherwise.
				m_bLoad = true;
			}
		}
	}
	
	void OnEnable()
	{
		// Records the tutorial version in PlayerPrefs each time the panel is shown.
		PlayerPrefs.SetInt( "LobbyNewTutorial",  TableManager.instance.m_iTutorialVer );
		
		m_iPage = 0;
		
		if( m_bLoad == false )
		{
			m_Title.Clear();
			m_Image.Clear();
			m_iLoadPage = 0;
			// The titles are downloaded before the images, so they are in when page 0 is shown.
			StartCoroutine ( SetTextureLoad() );
		}
		else
		{
			SetPage();			
		}
	}	
	
	public void PreBtn()
	{
		if( m_iPage > 0 )
		{
			m_iPage--;
			SetPage();
		}
	}
	
	public void NextBtn()
	{
		// Example: with 3 images tried, m_iLoadPage is 3, so paging forward stops at page 2.
		if( m_iLoadPage-1 > m_iPage )
		{
			m_iPage++;
			SetPage();			
		}		
	}	
}
