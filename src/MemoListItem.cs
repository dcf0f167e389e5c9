/*
 * One row of the memo list, and SetItemText must run first because Update and OnDisable read
 * m_Memo_info. Type 3 rows show a post item with a fixed image and open the post popup. Other rows
 * show a friend's nickname and, while the row is visible in its scrolling panel, load the friend's
 * photo lazily through Update and SetPhotoImage.
 */
using UnityEngine;
using System.Collections;
using Protocol;
public class MemoListItem : MonoBehaviour
{
    public UILabel m_NameText;
    public UILabel m_MessageText;
    public UIImageButton m_BtnImage;
    public UITexture m_Photo;
    public memo_info m_Memo_info = null;

    /// <summary>
    /// m_bPhoto marks a loaded photo; m_bPhotoing marks a wanted load not yet running, so Update
    /// starts at most one coroutine at a time.
    /// </summary>
    private bool m_bPhoto = false;
    private bool m_bPhotoing = false;

    void OnDisable()
    {
        if (m_Memo_info.m_MemoType == 0 && MyInfoMgr.instance.App_FriendList.ContainsKey(m_Memo_info.m_ID))
        {
            // Stopping a pending load re-arms m_bPhotoing, so the photo is tried again once the
            // row is shown.
            StopCoroutine("SetPhotoImage");
            m_bPhotoing = true;
        }
    }

    IEnumerator SetPhotoImage()
    {
        // The wait and second visibility test skip rows that were only scrolled past; a row that
        // left view re-arms the request.
        yield return new WaitForSeconds(1.5f);

        if (transform.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position) == true)
        {
            TableManager.instance.LoadPhotoFile(m_Memo_info.m_ID, MyInfoMgr.instance.App_FriendList[m_Memo_info.m_ID].m_Image_url, m_Photo);
            m_bPhoto = true;
        }
        else
        {
            m_bPhotoing = true;
        }
    }

    public void Update()
    {
        if (m_Memo_info.m_MemoType != 0)
            return;

        if (m_bPhoto == false && m_bPhotoing == true)
        {
            if (transform.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position) == true)
            {
                m_bPhotoing = false;
                StartCoroutine("SetPhotoImage");
            }
        }
    }

    //메모 리스트
    public void SetItemText(memo_info Info)
    {
        m_Memo_info = Info;
        if (Info.m_MemoType == 3)//우편
        {
            m_NameText.maxLineCount = 2;
            m_NameText.text = Info.m_ID;
            m_MessageText.text = string.Empty;
            m_Photo.mainTexture = Resources.Load("UI/cyronex_profile_img") as Texture2D;

            //보내기 아이템 버튼
            m_BtnImage.GetComponent<UIImageButton>().normalSprite = "btn_present_normal";
            m_BtnImage.GetComponent<UIImageButton>().hoverSprite = "btn_present_down";
            m_BtnImage.GetComponent<UIImageButton>().pressedSprite = "btn_present_down";

            m_BtnImage.GetComponent<UIImageButton>().target.spriteName = "btn_present_normal";
            m_BtnImage.GetComponent<UIImageButton>().target.MakePixelPerfect();
        }
        else
        {
			// Only a sender found in the friend list gets a name and a photo load; otherwise the
			// name label keeps its previous text.
			if (MyInfoMgr.instance.App_FriendList.ContainsKey(m_Memo_info.m_ID))
			{
				m_NameText.text = MyInfoMgr.instance.App_FriendList[m_Memo_info.m_ID].m_Nickname + TableManager.instance.GetString(24);
				m_bPhotoing = true;
			}

            m_MessageText.text = TableManager.instance.GetMessage(507);
        }
    }

    public void AddCoinBtn()
    {
        if (m_Memo_info.m_MemoType == 3)//우편
        {
            if (MyInfoMgr.instance.PostItemList.ContainsKey(m_Memo_info.m_ItemDBKey) == true)
            {
                // Panel 17 is expected to carry a PostItemPopUp, and it opens only while the item
                // is still in PostItemList.
                LobbyMgr.instance.m_PanelList[17].SetActive(true);
                LobbyMgr.instance.m_PanelList[17].GetComponent<PostItemPopUp>().SetItemInfo(m_Memo_info.m_MemoDBKey, m_Memo_info.m_ItemDBKey);
            }
        }
        else
        {
            SendPacket.instance.RequestReadGiftHeart(false, m_Memo_info.m_MemoDBKey);
        }
    }
}
