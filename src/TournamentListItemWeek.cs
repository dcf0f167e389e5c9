/*
 * Shows one row of the weekly tournament list and loads the player's photo only after the row has
 * stayed visible in its scroll panel. SetData fills the text and marks the photo as pending.
 * Update watches for the photo position to become visible and starts SetPhotoImage, which waits
 * and checks visibility again before loading.
 */
using UnityEngine;
using System.Collections;

public class TournamentListItemWeek : MonoBehaviour
{
    public UITexture m_TexPhoto;

    public UILabel m_TextName;
    public UILabel m_TextWinCountTitle;
    public UILabel m_TextWinCountValue;
    public UILabel m_TextLadderRank;

    public GameObject[] m_ImgRank = new GameObject[3];

    /// <summary>
    /// m_bPhoto becomes true once the load is requested; m_bPhotoing means a load is pending.
    /// Update clears m_bPhotoing when it starts the coroutine, so it starts one at a time.
    /// </summary>
    bool m_bPhoto = false;
    bool m_bPhotoing = false;

    string m_strPhotoUrl;
    string m_strID;

    public void Awake()
    {
        m_TextWinCountTitle.text = string.Empty;
    }


    /// <summary>
    /// Stopping the coroutine and marking the photo pending lets Update restart the wait when the
    /// row is enabled again, unless the photo has already loaded.
    /// </summary>
    public void OnDisable()
    {
        StopCoroutine("SetPhotoImage");
        m_bPhotoing = true;
    }

    /// <summary>
    /// After 1.5 s the photo position must still be inside the panel; otherwise the photo goes back
    /// to pending for Update to retry. Rows scrolled past quickly therefore never load.
    /// </summary>
    IEnumerator SetPhotoImage()
    {
        yield return new WaitForSeconds(1.5f);

        if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(this.m_TexPhoto.transform.position))
        {
            TableManager.instance.LoadPhotoFile(m_strID, m_strPhotoUrl, m_TexPhoto);

            m_bPhoto = true;
        }
        else
        {
            m_bPhotoing = true;
        }
    }

    public void Update()
    {
        if (m_bPhoto == false && m_bPhotoing == true && GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(this.m_TexPhoto.transform.position))
        {
            m_bPhotoing = false;
            StartCoroutine("SetPhotoImage");
        }
    }

    public void SetData(Protocol.tournament_info Info)
    {
        m_bPhotoing = true;

        m_strPhotoUrl = Info.m_strPhotoUrl;
        m_strID = Info.m_ID;

        m_TextName.text = Info.m_strNickName;
        m_TextWinCountValue.text = string.Format("{0:#,###,###0}", Info.m_iWeekScore);
        m_TextLadderRank.text = TableManager.instance.GetLadderText(Info.m_iLadderRank);         

        SetRank(Info.m_iWeekRanking);
    }

    /// <summary>
    /// Draws the rank with up to three digit sprites; if any of the three slots is missing, nothing
    /// changes.
    /// </summary>
    void SetRank(int iRank)
    {
        if (null == m_ImgRank[0] || null == m_ImgRank[1] || null == m_ImgRank[2])
        {
            return;
        }

        if (iRank > 99)
        {
            // Three digits: for 123, slot 0 gets 1, slot 1 gets 123 % 100 / 10 = 2, and slot 2
            // gets 3. Below, slot 2 moves 5 left and slot 0 moves 5 right, and all three scale by
            // 0.7, each relative to its current transform.
            m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + iRank % 10;
            m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + iRank % (10 * 10) / 10;
            m_ImgRank[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + iRank / (10 * 10);

            m_ImgRank[2].transform.localPosition -= Vector3.right * 5;
            m_ImgRank[0].transform.localPosition -= Vector3.left * 5;

            m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
            m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
            m_ImgRank[0].GetComponent<UISprite>().MakePixelPerfect();

            for (byte i = 0; i < 3; i++)
            {
                m_ImgRank[(int)i].SetActive(true);
                m_ImgRank[(int)i].transform.localScale *= 0.7f;
            }
        }
        else if (iRank > 9)
        {
            // Two digits go in slots 1 and 2 at fixed x positions: 47 puts 4 at -40 and 7 at -10,
            // with slot 0 hidden.
            m_ImgRank[2].SetActive(true);
            m_ImgRank[1].SetActive(true);
            m_ImgRank[0].SetActive(false);

            m_ImgRank[2].transform.localPosition = new Vector3(-10f, m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);
            m_ImgRank[1].transform.localPosition = new Vector3(-40f, m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);

            m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + iRank % 10;
            m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + iRank / 10;

            m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
            m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
        }

        else if(iRank > 0)
        {
            // Ranks 1 to 9 use one large b sprite in the middle slot; a rank of 0 or less hides
            // all three slots.
            m_ImgRank[0].SetActive(false);
            m_ImgRank[1].SetActive(true);
            m_ImgRank[2].SetActive(false);

            m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + iRank;
            m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            m_ImgRank[0].SetActive(false);
            m_ImgRank[1].SetActive(false);
            m_ImgRank[2].SetActive(false);
        }
    }

}
