/*
 * Shows an incoming match challenge with a nickname, a mode picked by an integer type, and
 * accept/decline buttons that call back to a target by method name. It plays its sound on setup
 * and declines by itself after a fixed time.
 */
using UnityEngine;

public class MessageBoxB : MonoBehaviour
{
    
    public UISprite m_ModeTextImage;
    public GameObject m_BtnOK;
    public GameObject m_BtnCanel;
    public GameObject m_RevengeImage;

    public UITexture m_Photo;
    public UISprite m_Type;
    public UILabel m_Text;
    public AudioClip m_Sound;

    private GameObject m_TagetObj;
    private string m_functionName1;
    private string m_functionName2;
    private System.DateTime StartTime;

    void Start()
    {
        StartTime = System.DateTime.Now;
    }

    public void CallMessageBox(string UserID, string NickName, int Type, string stUrl, GameObject Obj, string functionName1 = "", string functionName2 = "")
    {
        NGUITools.PlaySound(m_Sound);

        m_TagetObj = Obj;
        m_functionName1 = functionName1;
        m_functionName2 = functionName2;

        m_Text.text = NickName;

        // Type 2 is revenge, 1 is a new challenger whose photo is loaded, and any other value
        // shows random matching. Only type 1 keeps the photo visible.
        if( 2 == Type)
        {
            m_Photo.gameObject.SetActive(false);
            m_ModeTextImage.spriteName = "ff_fight_text_revenge";
            m_Type.spriteName = "ff_fight_text_revenge_fight";
            m_RevengeImage.SetActive(true);
        }
        else if(1 == Type)
        {
            TableManager.instance.LoadPhotoFile(UserID, stUrl, m_Photo);
            m_ModeTextImage.spriteName = "ff_fight_text_newchallenger";
            m_Type.spriteName = "ff_fight_text_item_fight";
            m_RevengeImage.SetActive(false);
        }
        else
        {
            m_Photo.gameObject.SetActive(false);
            m_ModeTextImage.spriteName = "ff_fight_text_random";
            m_Type.spriteName = "ff_fight_text_random_fight";
            m_RevengeImage.SetActive(false);
        }
        // Sprite names change the image size, so both sprites are resized to their native pixel
        // size after the swap.
        m_Type.MakePixelPerfect();
        m_ModeTextImage.MakePixelPerfect();
    }

    /// <summary>
    /// Unlike MessageBoxA, the callback is sent before the dialog is destroyed.
    /// </summary>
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

    public void EndMessage()
    {
        DestroyObject(base.gameObject);
    }

    /// <summary>
    /// When the Seconds part of the time since Start goes above 9, from 10 seconds on, the dialog
    /// declines through Btn2.
    /// </summary>
    void Update()
    {
        if ((System.DateTime.Now - StartTime).Seconds > 9)
        {
            Btn2();
        }
    }
}
