/*
 * Configures a generic dialog prefab. Its buttons and labels are chosen by a MessageBoxType, and
 * its button handlers forward clicks to a target object by method name. The setup methods first
 * hide every optional control, then turn on only the ones the type needs, so those fields must be
 * assigned for the types actually used. SubText and SetBtnOkSound adjust an already configured
 * dialog and belong after CallMessageBox. Btn1 and Btn2 destroy the dialog, send the stored
 * callback name to the target, and, for Btn1, may open a URL stored by the EVENT types.
 */
using UnityEngine;

public class MessageBoxA : MonoBehaviour
{
    public GameObject m_BtnOK_R;
    public GameObject m_BtnOK_C;
    public GameObject m_BtnOK_L;
    public GameObject m_BtnCanel_L;
    public GameObject m_BtnCanel_R;
    public GameObject m_BtnBuy;
    public GameObject m_BtnEnter;
    public UILabel m_Text;
    public UILabel m_TextMain;
    public UILabel m_TextSub;
    public GameObject m_ObjFunch;
    public UILabel m_TextFunch;
    public UILabel m_TextFunchCount;
    public UILabel m_TextMoney;

    /// <summary>
    /// Set from UserID by the EVENT types and opened by Btn1. It stays empty for OK and OKCANEL, so
    /// they never open a URL.
    /// </summary>
    private string m_OpenUrl = string.Empty;

    /// <summary>
    /// Receives the Btn1/Btn2 callbacks. A caller that passes a non-empty function name must also
    /// pass this object.
    /// </summary>
    private GameObject m_TagetObj;
    private string m_functionName1;
    private string m_functionName2;

    /// <summary>
    /// Only m_BtnOK_R is changed. An empty name or a missing UIButtonMessage leaves the current
    /// sound as it is.
    /// </summary>
    public void SetBtnOkSound(string strSound)
    {
        if (null == m_BtnOK_R || string.Empty == strSound)
        {
            return;
        }
        UIButtonMessage uibuttonMessage = m_BtnOK_R.GetComponent<UIButtonMessage>();
        if (null == uibuttonMessage)
        {
            return;
        }
        uibuttonMessage.m_SoundName = strSound;
    }
    /// <summary>
    /// Resets the dialog to no visible buttons and no punch panel. The null checks let prefabs omit
    /// controls they never use.
    /// </summary>
    public void DisableUI()
    {
        if (null != m_BtnOK_R)
        {
            m_BtnOK_R.SetActive(false);
        }
        if (null != m_BtnOK_C)
        {
            m_BtnOK_C.SetActive(false);
        }
        if (null != m_BtnOK_L)
        {
            m_BtnOK_L.SetActive(false);
        }
        if (null != m_BtnCanel_L)
        {
            m_BtnCanel_L.SetActive(false);
        }
        if (null != m_BtnCanel_R)
        {
            m_BtnCanel_R.SetActive(false);
        }
        if (null != m_BtnBuy)
        {
            m_BtnBuy.SetActive(false);
        }
        if (null != m_BtnEnter)
        {
            m_BtnEnter.SetActive(false);
        }
       

        if (null != m_ObjFunch)
        {
            m_ObjFunch.SetActive(false);
        }
    }

    /// <summary>
    /// Copies the text CallMessageBox put in m_Text into m_TextMain, then hides m_Text. Calling
    /// this before CallMessageBox would copy the prefab's default text.
    /// </summary>
    public void SubText(int iMessageText)
    {
        m_TextSub.text = TableManager.instance.GetMessage(iMessageText);
        m_TextMain.gameObject.SetActive(true);
        m_TextMain.text = m_Text.text;
        m_Text.gameObject.SetActive(false);
    }
    public void SubText(string strText)
    {
        m_TextSub.text = strText;
        m_TextMain.gameObject.SetActive(true);
        m_TextMain.text = m_Text.text;
        m_Text.gameObject.SetActive(false);
    }


    /// <summary>
    /// An iMessageText of 0 means the literal strMessage is shown, and any other value is looked up
    /// with TableManager. For EVENT types UserID holds the URL, not a name.
    /// </summary>
    public void CallMessageBox(MessageBoxType Type, int iMessageText, GameObject Obj, string functionName1 = "", string functionName2 = "", string UserID = "",string strMessage = "")
    {
        m_TagetObj = Obj;
        m_functionName1 = functionName1;
        m_functionName2 = functionName2;
        DisableUI();
        switch (Type)
        {
            case MessageBoxType.OK:
                {
                    m_BtnOK_C.SetActive(true);
                    if(0 == iMessageText)
                    {
                        m_Text.text = strMessage;
                    }
                    else if (UserID.Length > 0)
                    {
                        string message = TableManager.instance.GetMessage(iMessageText);
                        if (!string.IsNullOrEmpty(message) && message.IndexOf("%n") != -1)
                            m_Text.text = message.Replace("%n", UserID);
                        else
                            m_Text.text = UserID + message;
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                }break;
            case MessageBoxType.EVENT_OK:
                {
                    m_BtnOK_C.SetActive(true);
                    m_OpenUrl = UserID;
                    if(0 == iMessageText)
                    {
                        m_Text.text = strMessage;
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                }break;
            case MessageBoxType.OKCANEL:
                {
                    m_BtnOK_R.SetActive(true);
                    m_BtnCanel_L.SetActive(true);
                    if( 0 == iMessageText )
                    {
                        m_Text.text = strMessage;
                    }
                    else if (UserID.Length > 0)
                    {
                        m_Text.text = UserID + TableManager.instance.GetMessage(iMessageText);
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                }break;
            case MessageBoxType.EVENT_OKCANEL:
                {
                    m_BtnOK_R.SetActive(true);
                    m_BtnCanel_L.SetActive(true);
                    m_OpenUrl = UserID;
                    if ( 0 == iMessageText )
                    {
                        m_Text.text = strMessage;
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                }break;
            case MessageBoxType.EVENT_ENTERCANCEL:
                {
                    m_BtnEnter.SetActive(true);
                    m_BtnCanel_L.SetActive(true);
                    m_OpenUrl = UserID;
                    if (0 == iMessageText)
                    {
                        m_Text.text = strMessage;
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                } break;
            case MessageBoxType.EVENT_BUY:
                {
                    m_BtnBuy.SetActive(true);
                    m_BtnCanel_R.SetActive(true);
                    m_OpenUrl = UserID;
                    if( 0 == iMessageText )
                    {
                        m_Text.text = strMessage;
                    }
                    else
                    {
                        m_Text.text = TableManager.instance.GetMessage(iMessageText);
                    }
                }break;
            // The punch layout shows only the right cancel button plus the punch panel, so Btn1
            // has no visible button here. m_Text is not written.
            case MessageBoxType.EVENT_BUY_PUNCH:
                {
                    m_BtnCanel_R.SetActive(true);
                    m_ObjFunch.SetActive(true);
                    m_OpenUrl = UserID;
                    if(0 == iMessageText )
                    {
                        m_TextFunch.text = strMessage;
                    }
                    else
                    {
                        m_TextFunch.text = TableManager.instance.GetMessage(iMessageText);
                    }
                    // Count and price are fixed strings and do not depend on any argument.
                    m_TextFunchCount.text = "X5";
                    m_TextMoney.text = "20";
                } break;
        }
    }

    /// <summary>
    /// Shows strText as given with no table lookup. OK and OKCANEL prepend a non-empty UserID,
    /// while the EVENT types store it as the URL.
    /// </summary>
    public void CallMessageBox(MessageBoxType Type, string strText, GameObject Obj, string functionName1 = "", string functionName2 = "", string UserID = "")
    {
        
        m_TagetObj = Obj;
        m_functionName1 = functionName1;
        m_functionName2 = functionName2;
        DisableUI();
        switch(Type)
        {
            case MessageBoxType.OK:
                {
                    m_BtnOK_C.SetActive(true);
                    if(UserID.Length > 0)
                    {
                        m_Text.text = UserID + strText;
                    }
                    else
                    {
                        m_Text.text = strText;
                    }
                }break;
            case MessageBoxType.EVENT_OK:
                {
                    m_BtnOK_C.SetActive(true);
                    m_OpenUrl = UserID;
                    m_Text.text = strText;
                }break;
            case MessageBoxType.OKCANEL:
                {
                     m_BtnOK_R.SetActive(true);
                     m_BtnCanel_L.SetActive(true);
                    if(UserID.Length > 0)
                    {
                        m_Text.text = UserID + strText;
                    }
                    else
                    {
                        m_Text.text = strText;
                    }
                }break;
            case MessageBoxType.EVENT_OKCANEL:
                {
                     m_BtnOK_R.SetActive(true);
                     m_BtnCanel_L.SetActive(true);
                     m_OpenUrl = UserID;
                    m_Text.text = strText;
                }break;
            case MessageBoxType.EVENT_ENTERCANCEL:
                {
                    m_BtnEnter.SetActive(true);
                    m_BtnCanel_L.SetActive(true);
                    m_OpenUrl = UserID;
                    
                    m_Text.text = strText;
                } break;
            case MessageBoxType.EVENT_BUY:
                {
                    m_BtnBuy.SetActive(true);
                    m_BtnCanel_R.SetActive(true);
                    m_OpenUrl = UserID;
                    m_Text.text = strText;
                }break;
            // Matches the id overload's punch layout, with the text going to m_TextFunch.
            case MessageBoxType.EVENT_BUY_PUNCH:
                {
                    m_BtnCanel_R.SetActive(true);
                    m_ObjFunch.SetActive(true);
                    m_OpenUrl = UserID;
                    m_TextFunch.text = strText;
                    m_TextFunchCount.text = "X5";
                    m_TextMoney.text = "20";
                }break;
        }
    }

    /// <summary>
    /// Destroy only takes effect at the end of the frame, so the dialog's gameObject is still valid
    /// when sent as the message argument. DontRequireReceiver means a missing method is ignored
    /// silently.
    /// </summary>
    public void Btn1()
    {
        EndMessage();
        if (m_functionName1 != string.Empty)
        {
            m_TagetObj.SendMessage(m_functionName1, base.gameObject, SendMessageOptions.DontRequireReceiver);
        }
        // The URL opens after the callback, so the callback runs before control can leave for the
        // URL.
        if (m_OpenUrl != string.Empty)
        {
            Application.OpenURL(m_OpenUrl);
        }
    }

    public void Btn2()
    {
        EndMessage();
        if(m_functionName2 != string.Empty)
        {
            m_TagetObj.SendMessage(m_functionName2, base.gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// The MyInfoMgr slot is not cleared here. Unity's overloaded == reports the destroyed object
    /// as null, so the next MessageBox call skips destroying it.
    /// </summary>
    public void EndMessage()
    {
        if (base.gameObject != null)
        {
            DestroyObject(base.gameObject);
        }
    }
}
