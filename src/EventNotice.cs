/*
 * Shows event notices page by page, each a title and an image downloaded from the table server.
 * The first enable runs SetTextureLoad, which waits for the comma-separated title list, then reads
 * a comma-separated list of image file names and downloads the images one at a time. The first
 * image shows page 0, and each later one only refreshes the arrows. m_iPage indexes both lists,
 * and m_iCount counts the downloaded image slots.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using UnityEngine;

using Protocol;

public class EventNotice : MonoBehaviour
{
    public UITexture m_EventNoticeImage;
    public UILabel m_TetleText;
    public UIDraggablePanel m_Panel;
    public GameObject m_ObjTodayShow;

    private int m_iPage;
    private bool m_bLoad;
    private int m_iCount;
    public GameObject[] m_Btn = new GameObject[2];
    List<string> m_Title = new List<string>();
    List<Texture2D> m_Image = new List<Texture2D>();

    /// <summary>
    /// Puts the title and image for m_iPage on screen, resets the scroll position and updates the
    /// arrow buttons.
    /// </summary>
    void SetPage()
    {
        m_TetleText.text = m_Title[m_iPage];
        m_EventNoticeImage.material.SetTexture("_MainTex", m_Image[m_iPage]);
        m_EventNoticeImage.MakePixelPerfect();
        m_EventNoticeImage.MarkAsChanged();
        m_EventNoticeImage.gameObject.SetActive(false);
        m_EventNoticeImage.gameObject.SetActive(true);
        m_Panel.ResetPosition();
        SetBtn();
    }

    /// <summary>
    /// m_Btn[0] is previous and m_Btn[1] is next. With 3 pages, page 0 hides previous and page 2
    /// hides next; a single page hides both.
    /// </summary>
    void SetBtn()
    {
        if (m_iPage == 0)
        {
            m_Btn[0].SetActive(false);
        }
        else
        {
            m_Btn[0].SetActive(true);
        }
        if (m_iPage == m_iCount - 1)
        {
            m_Btn[1].SetActive(false);
        }
        else
        {
            m_Btn[1].SetActive(true);
        }
    }

    IEnumerator SetTitleLoad()
    {        
        // Titles and images are matched by list position; a failed image keeps an empty slot.
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/EventTitle.txt"))
        {
            yield return www;   
            if (www.error != null)
            {
            }
            else
            {
                // The bytes are decoded with the system default encoding before being split on
                // commas.
                string ReadText = Encoding.Default.GetString(www.bytes);
                string[] testText = ReadText.Split(',');
                foreach (string strInfo in testText)
                {                    
                    m_Title.Add(strInfo);
                }
            }
        }
    }
    
    IEnumerator SetTextureLoad()
    {        
        yield return StartCoroutine(SetTitleLoad());
        // A failed title download leaves nothing in m_Title, so m_bLoad stays false and the next
        // OnEnable tries the load again.
        if (m_Title.Count == 0)
        {
            yield break;
        }
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/Event.txt"))
	    {
		   yield return www;   
		   if (www.error != null)
		   {
		   }
		   else
		   {
               string ReadText = Encoding.Default.GetString(www.bytes);
               string[] testText = ReadText.Split(',');
               foreach (string strInfo in testText)
               {
                   using (WWW www1 = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/image/" + strInfo))
                   {
                       yield return www1;
                       if (www1.error != null)
                       {
                           m_Image.Add(null);
                       }
                       else
                       {
                           m_Image.Add(www1.texture);
                       }
                   }
                   // A failed image keeps an empty slot, so m_iCount matches the entries in m_Image.
                   m_iCount++;
                   if(m_iCount == 1)
                   {
                       SetPage();                       
                   }
                   else
                   {
                       SetBtn();
                   }
                   // Waits a frame before the next image request.
                   yield return null;
               }
		   }
	    }
        // This line is reached even if the image list download failed. In that case m_iCount stays
        // 0 and OnEnable shows no page.
        m_bLoad = true;
    }

    private void OnEnable()
    {
        // Every enable starts again at page 0.
        m_iPage = 0;
        if(!m_bLoad)
        {
            StartCoroutine(SetTextureLoad());
        }
        else if (m_iCount > 0)
        {
            SetPage();
        }
    }

    public void PreBtn()
    {
        if (0 < m_iPage)
        {
            m_iPage -= 1;
            SetPage();
        }
    }

    public void NextBtn()
    {
        if (m_iCount-1 > m_iPage)
        {
            m_iPage += 1;
            SetPage();
        }
    }

    public void BtnTodayShow(bool bState)
    {
        if(bState)
        {
            // Stores today's date in short date form under EventTodayShow, or "0" when unticked.
            PlayerPrefs.SetString("EventTodayShow", DateTime.Now.Date.ToString("d"));
        }
        else        
        {
            PlayerPrefs.SetString("EventTodayShow", "0");
        }
    }
}
