/*
 * Fills a purchase prompt for one character key: per-key title and message ids plus an optional
 * extra sprite, the character's sale icon, and a price shown in points or cash from the character
 * table. Confirming through Btn1 removes the prompt and sends an add-character request for the
 * stored key, while EndMessage alone just removes it.
 */
using UnityEngine;

public class ChBuyMessageBox : MonoBehaviour
{
    public UILabel m_TitleText;
    public UILabel m_ContentsText;
    public UILabel m_CashText;
    public UITexture m_ChTexture;
    public UISprite m_CashImage;
    public UISprite m_OptionImage;

    GameObject m_TagetObj = null;
    string m_functionName1;
    int m_ChIndex = 0;
    int m_iTitleText;
    int m_iMessageText;

    /// <summary>
    /// Keys 10 and 15 to 18 each pick fixed message ids, and only 15 and 16 show the option sprite.
    /// Any other key hides it and leaves the two id fields as they were, which on a new component
    /// is 0.
    /// </summary>
    public void CallMessageBox(int iChKey)
    {
        m_ChIndex = iChKey;

        if (10 == m_ChIndex)//10 엘
        {
            m_iTitleText = 221;
            m_iMessageText = 220;

            m_OptionImage.gameObject.SetActive(false);
        }
        else if (15 == m_ChIndex)//15 켄챠우
        {
            m_iTitleText = 226;
            m_iMessageText = 225;

            m_OptionImage.spriteName = "kenchow_buy_option";
            m_OptionImage.gameObject.SetActive(true);
            m_OptionImage.MakePixelPerfect();
        }
        else if (16 == m_ChIndex) //16 강홍만
        {
            m_iTitleText = 228;
            m_iMessageText = 229;

            m_OptionImage.spriteName = "hongman_buy_option";
            m_OptionImage.gameObject.SetActive(true);
            m_OptionImage.MakePixelPerfect();
        }
        else if (17 == m_ChIndex)  //17 킬 도쿠사라 히라
        {
            m_iTitleText = 230;
            m_iMessageText = 231;

            m_OptionImage.gameObject.SetActive(false);
            m_OptionImage.MakePixelPerfect();
        }
        else if (18 == m_ChIndex) //18 데스 즈
        {
            m_iTitleText = 232;
            m_iMessageText = 233;

            m_OptionImage.gameObject.SetActive(false);
            m_OptionImage.MakePixelPerfect();
        }
        else
            m_OptionImage.gameObject.SetActive(false);

        // The sale icon goes into the texture's material only when the key exists; otherwise the
        // material keeps its current texture.
        if (TableManager.instance.m_CharacterTable.m_CharacterTable.ContainsKey(iChKey) == true)
        {
            CharacterTable TableList = TableManager.instance.m_CharacterTable.m_CharacterTable[iChKey] as CharacterTable;
            TableManager.instance.GetChImage(m_ChTexture.material, TableList.m_strSaleIcon);
        }

        m_TitleText.text = TableManager.instance.GetMessage(m_iTitleText);
        m_ContentsText.text = TableManager.instance.GetMessage(m_iMessageText);

        // A positive point price wins over cash: with m_iPoint 1500 the gold icon shows "1,500".
        // With 0 points the cash price is shown instead, and a zero cash price still prints "0"
        // because of the trailing 0 in the format.
        if (TableManager.instance.m_CharacterTable.m_CharacterTable[iChKey].m_iPoint > 0)
        {
            m_CashImage.spriteName = "gold_icon_01";
            m_CashText.text = string.Format("{0:#,###,###0}", TableManager.instance.m_CharacterTable.m_CharacterTable[iChKey].m_iPoint);
        }
        else
        {
            m_CashImage.spriteName = "icon_cash";
            m_CashText.text = string.Format("{0:#,###,###0}", TableManager.instance.m_CharacterTable.m_CharacterTable[iChKey].m_iCash);
        }
    }

    public void Btn1()
    {
        // Unity destroys the object at the end of the frame, so m_ChIndex is still readable for
        // the request on the next line.
        EndMessage();
        SendPacket.instance.RequestAddChar((short)m_ChIndex, true);
    }

    public void EndMessage()
    {
        if (this.gameObject != null)
        {
            GameObject.DestroyObject(this.gameObject);
        }
    }
}
