/*
 * Keeps a nickname-change dialog's apply button in step with the typed text and sends the change
 * request. InputNickname counts the characters and enables the apply button only when the counts
 * fall within the limits. BtnApply then checks each character and asks for confirmation, with the
 * nickname placed in the message. SendApplyNickname sets m_bSendAplly before the request, so later
 * BtnApply calls return early.
 */
using UnityEngine;

public class ChangeNickname : MonoBehaviour
{
    /// <summary>
    /// The length limits are 2 to 7 for OtherLetter text (mixed text uses the same limits) and 4 to
    /// 10 for text made only of other letters and digits.
    /// </summary>
    private const short cMIN_HANGUL = 2;
    private const short cMAX_HANGUL = 7;
    private const short cMIN_ALPHABET = 4;
    private const short cMAX_ALPHABET = 10;

    public UILabel m_Text1;
    public UILabel m_Text2;
    public UILabel m_TextTitle;
    public UILabel m_TextNickname;
    public UIInput m_InputNickname;
    public GameObject m_ImgApplyDisable;
    public GameObject m_BtnApply;

    [HideInInspector]
    public bool m_bSendAplly;

    /// <summary>
    /// Fills the labels from the string tables and starts with the apply button hidden until valid
    /// input arrives.
    /// </summary>
    public void Awake()
    {
        if (null != m_Text1)
        {
            m_Text1.text = TableManager.instance.GetMessage(2050);
        }

        if (null != m_Text2)
        {
            m_Text2.text = TableManager.instance.GetMessage(2051);
        }

        if (null != m_TextTitle)
        {
            m_TextTitle.text = TableManager.instance.GetString(425);
        }

        if (null != m_TextNickname)
        {
            m_TextNickname.text = TableManager.instance.GetString(426);
        }

        SetBtnApplyState(false);
    }

    /// <summary>
    /// Shows either the live apply button or its disabled image, never both.
    /// </summary>
    public void SetBtnApplyState(bool bState)
    {
        m_BtnApply.SetActive(bState);
        m_ImgApplyDisable.SetActive(!bState);
    }

    public void InputNickname()
    {
        if (null == m_InputNickname)
        {
            return;
        }

        string strInputText = m_InputNickname.text;

        if (string.Empty == strInputText)
        {
            SetBtnApplyState(false);
            return;
        }
        short nTextLength = (short)strInputText.Length;

        short nAlphabetTextCount = 0;
        short nHangulTextCount = 0;

        // OtherLetter characters are tested first. char.IsLetter is also true for them, so this
        // order keeps them out of the other count. Symbols and spaces land in neither count.
        for (short i = 0; i < nTextLength; ++i)
        {
            if (System.Globalization.UnicodeCategory.OtherLetter == char.GetUnicodeCategory(strInputText[i]))
            {
                ++nHangulTextCount;
            }
            else if (char.IsLetter(strInputText[i]) || char.IsDigit(strInputText[i]))
            {
                ++nAlphabetTextCount;
            }
        }

        bool bState = true;

        // Example: "abc" gives 3 in the letter/digit count and no OtherLetter, which is below 4,
        // so the button stays off. "abcd12" gives 6 and passes.
        if (0 < nAlphabetTextCount && 0 == nHangulTextCount)
        {
            if (cMIN_ALPHABET > nAlphabetTextCount)
            {
                bState = false;
            }
            else if (cMAX_ALPHABET < nAlphabetTextCount)
            {
                bState = false;
            }
        }
        else if (0 < nHangulTextCount && 0 == nAlphabetTextCount)
        {
            if (cMIN_HANGUL > nHangulTextCount)
            {
                bState = false;
            }
            else if (cMAX_HANGUL < nHangulTextCount)
            {
                bState = false;
            }
        }
        else if (cMIN_HANGUL > (nHangulTextCount + nAlphabetTextCount))
        {
            // Mixed text is checked on its total against the OtherLetter limits. For example, 3
            // OtherLetter plus 5 letters is 8, which is above 7, so it fails.
            bState = false;
        }
        else if (cMAX_HANGUL < (nHangulTextCount + nAlphabetTextCount))
        {
            bState = false;
        }

        SetBtnApplyState(bState);
    }

    public void BtnApply()
    {
        if (m_bSendAplly || null == m_InputNickname)
        {
            return;
        }

        if (IsCheckNickname())
        {
            // The %n in message 2055 is replaced by the typed nickname.
            string strTemp = TableManager.instance.GetMessage(2055).Replace("%n", m_InputNickname.text);
            // This gameObject and the name SendApplyNickname are handed to the confirmation box.
            // The request is not sent here.
            MessageBox.CallMessageBox(MessageBoxType.EVENT_OKCANEL,
                                       0,
                                       gameObject,
                                       "SendApplyNickname",
                                       string.Empty,
                                       string.Empty,
                                       strTemp,
                                       string.Empty);
        }
    }

    public void SendApplyNickname()
    {
        m_bSendAplly = true;
        SendPacket.instance.RequestChangeNick(m_InputNickname.text);
    }

    /// <summary>
    /// Returns false and shows message box 78 at the first character that lies in 0x3131–0x318E or
    /// is neither a letter nor a digit. Empty text passes.
    /// </summary>
    private bool IsCheckNickname()
    {
        if (null == m_InputNickname)
        {
            return false;
        }

        string strInputText = m_InputNickname.text;
        short nTextLength = (short)strInputText.Length;
        for (short i = 0; i < nTextLength; ++i)
        {
            if (0x3130 < strInputText[i] && 0x318f > strInputText[i])		//자음, 모음으로 된 단어를 제외
            {
                MessageBox.CallMessageBoxE(78, string.Empty, 1.0f, false, false);
                return false;
            }

            bool bIsLetter = char.IsLetter(strInputText[i]);
            bool bIsNumber = char.IsDigit(strInputText[i]);
            bool bIsHangul = (System.Globalization.UnicodeCategory.OtherLetter == char.GetUnicodeCategory(strInputText[i]));		//한글입력이 허가

            if (false == bIsLetter && false == bIsNumber && false == bIsHangul)
            {
                MessageBox.CallMessageBoxE(78, string.Empty, 1.0f, false, false);
                return false;
            }
        }
        return true;
    }
}
