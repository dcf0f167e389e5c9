/*
 * Quit-style confirmation whose image is a sprite name and whose buttons depend on OK or OKCANEL.
 * Other types leave the prefab's buttons as they are. Closing it clears MyInfoMgr's m_QuitMessage,
 * which lets MessageBox open another quit-style dialog.
 */
using UnityEngine;

public class MessageBoxC : MonoBehaviour
{
    public UISprite m_Type;

    private GameObject m_TagetObj;
    private string m_functionName1;
    private string m_functionName2;
    public GameObject m_BtnOK;
    public GameObject m_BtnCanel;
    public GameObject m_OK;
    public void CallMessageBox(MessageBoxType Type, string ImageName, GameObject Obj, string functionName1 = "", string functionName2 = "")
    {
        switch (Type)
        {
            case MessageBoxType.OK:
                {
                    m_BtnOK.SetActive(false);
                    m_BtnCanel.SetActive(false);
                    m_OK.SetActive(true);
                } break;
            case MessageBoxType.OKCANEL:
                {
                    m_OK.SetActive(false);
                    m_BtnOK.SetActive(true);
                    m_BtnCanel.SetActive(true);
                } break;
        }

        // The caller's sprite name replaces the image, which is then resized to its native size.
        m_Type.spriteName = ImageName;
        m_Type.MakePixelPerfect();
        m_TagetObj = Obj;
        m_functionName1 = functionName1;
        m_functionName2 = functionName2;
    }

    public void Btn1()
    {
        if (m_functionName1 != string.Empty)
        {
            m_TagetObj.SendMessage(m_functionName1, base.gameObject, SendMessageOptions.DontRequireReceiver);
        }
        EndMessage();
    }

    public void Btn2()
    {
        if (m_functionName2 != string.Empty)
        {
            m_TagetObj.SendMessage(m_functionName2, base.gameObject, SendMessageOptions.DontRequireReceiver);
        }
        EndMessage();
    }

    /// <summary>
    /// Clearing m_QuitMessage here is what lets MessageBox.CallMessageBoxC and MessageCrossPlatform
    /// open a dialog again.
    /// </summary>
    public void EndMessage()
    {
        MyInfoMgr.instance.m_QuitMessage = null;
        DestroyObject(base.gameObject);
    }
}
