/*
 * Builds every popup dialog from a prefab loaded out of Resources under "UI/", attaches it to the
 * main camera, and hands the caller's arguments to the dialog's own component. Each method places
 * the dialog at a local depth of k - manualHeight, where k is a per-kind constant and manualHeight
 * comes from the UIRoot on the camera's parent, so the camera must have a parent carrying a
 * UIRoot. Open dialogs are tracked in three slots on MyInfoMgr.instance. A new dialog in
 * m_MessageBox or m_VsMessageBox replaces the old one, which is destroyed at once. m_QuitMessage
 * instead blocks new quit-style dialogs until it is cleared.
 */
using UnityEngine;

public class MessageBox : MonoBehaviour
{
    /// <summary>
    /// Opens the loading prefab at k = 5 without calling any setup method on it, and takes over the
    /// m_MessageBox slot like the other dialogs.
    /// </summary>
    public static void CallLoading()
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/LoadingBox"));
        // Assigning transform.parent keeps the object's world transform, so the local scale and
        // position are set again right after to place it in camera space.
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        // Worked example with manualHeight 640: forward 5 plus back 640 gives local z = 5 - 640 =
        // -635.
        obj.transform.localPosition = Vector3.forward * 5.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        // DestroyImmediate removes the previous dialog within this call, before the new one is
        // stored, so two tracked dialogs never exist at the end of the frame.
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }

    /// <summary>
    /// Uses the MessageBoxA component on the separate MessageLowType prefab at k = 3. Because
    /// strMessage is passed as empty, an iMessageText of 0 leaves the text blank.
    /// </summary>
    public static void MessageLowType(MessageBoxType Type, int iMessageText, GameObject Obj = null, string functionName1 = "", string functionName2 = "", string UserID = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageLowType"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 3.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        // The new dialog is configured before the old one is destroyed. If configuring throws, the
        // slot still holds the previous dialog.
        obj.GetComponent<MessageBoxA>().CallMessageBox(Type, iMessageText, Obj, functionName1, functionName2, UserID, string.Empty);
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
    /// <summary>
    /// Opens the cross-platform prompt at k = 3 and tracks it in m_QuitMessage rather than
    /// m_MessageBox, so it does not replace the general dialog.
    /// </summary>
    public static void MessageCrossPlatform(GameObject Obj = null, string functionName1 = "", string functionName2 = "")
    {
        // While any quit-slot dialog is open, this call returns without creating anything and the
        // given callbacks are never wired.
        if (MyInfoMgr.instance.m_QuitMessage != null)
        {
            return;
        }
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageCrossPaltform"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 3.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageCrossPlatform>().CallMessageBox(Obj, functionName1, functionName2);
        MyInfoMgr.instance.m_QuitMessage = obj;
    }
    /// <summary>
    /// Standard dialog at k = 7 whose text comes from the message table by id. An id of 0 makes
    /// MessageBoxA show strMessage instead.
    /// </summary>
    public static void CallMessageBox(MessageBoxType Type, int iMessageText, GameObject Obj = null, string functionName1 = "", string functionName2 = "", string UserID = "", string strMessage = "",string SoundName = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxA"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxA>().CallMessageBox(Type, iMessageText, Obj, functionName1, functionName2, UserID,strMessage);
        // An empty SoundName keeps the prefab's own sound. Only the right-hand OK button is
        // affected, so the centred OK of the OK types keeps its sound.
        obj.GetComponent<MessageBoxA>().SetBtnOkSound(SoundName);

        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
    /// <summary>
    /// Same as the id overload, but strText is shown directly with no table lookup.
    /// </summary>
    public static void CallMessageBox(MessageBoxType Type, string strText, GameObject Obj = null, string functionName1 = "", string functionName2 = "", string UserID = "",string SoundName = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxA"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxA>().CallMessageBox(Type, strText, Obj, functionName1, functionName2, UserID);
        obj.GetComponent<MessageBoxA>().SetBtnOkSound(SoundName);

        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
    /// <summary>
    /// Two-line variant: SubText runs after CallMessageBox because it moves the text CallMessageBox
    /// wrote into the main label.
    /// </summary>
    public static void CallMessageBoxSub(MessageBoxType Type, int iMessageText, int iSubMessageText, GameObject Obj = null, string functionName1 = "", string functionName2 = "", string UserID = "", string strMessage = "", string SoundName = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxA"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxA>().CallMessageBox(Type, iMessageText, Obj, functionName1, functionName2, UserID, strMessage);
        obj.GetComponent<MessageBoxA>().SubText(iSubMessageText);
        obj.GetComponent<MessageBoxA>().SetBtnOkSound(SoundName);

        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
    /// <summary>
    /// String form of the two-line variant. Neither text goes through the message table.
    /// </summary>
    public static void CallMessageBoxSub(MessageBoxType Type, string strText, string strSubMessageText, GameObject Obj = null, string functionName1 = "", string functionName2 = "", string UserID = "",string SoundName = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxA"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxA>().CallMessageBox(Type, strText, Obj, functionName1, functionName2, UserID);
        obj.GetComponent<MessageBoxA>().SubText(strSubMessageText);
        obj.GetComponent<MessageBoxA>().SetBtnOkSound(SoundName);
        
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }

    /// <summary>
    /// Challenge popup at k = 5. Any dialog in m_MessageBox and m_VsMessageBox is destroyed, and
    /// the new one goes only into m_VsMessageBox, leaving m_MessageBox null.
    /// </summary>
    public static void CallMessageBoxB(string UserID, string NickName, int Type, string strUrl, GameObject Obj, string functionName1 = "", string functionName2 = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxB"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 5.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxB>().CallMessageBox(UserID, NickName, Type, strUrl, Obj, functionName1, functionName2);
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        if (MyInfoMgr.instance.m_VsMessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_VsMessageBox);
            MyInfoMgr.instance.m_VsMessageBox = null;
        }
        MyInfoMgr.instance.m_VsMessageBox = obj;
    }

    /// <summary>
    /// Quit-style dialog. Like MessageCrossPlatform, it refuses to open while m_QuitMessage is set.
    /// MessageBoxC.EndMessage clears that slot on close.
    /// </summary>
    public static void CallMessageBoxC(MessageBoxType Type, string ImageName, GameObject Obj = null, string functionName1 = "", string functionName2 = "")
    {
        if (MyInfoMgr.instance.m_QuitMessage != null)
        {
            return;
        }
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxC"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        // The extra Vector3.back moves it one unit more, so with manualHeight 640 the local z is 2
        // - 640 - 1 = -639.
        obj.transform.localPosition = Vector3.forward * 2.0f + (Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight) + Vector3.back;

        obj.GetComponent<MessageBoxC>().CallMessageBox(Type, ImageName, Obj, functionName1, functionName2);
        MyInfoMgr.instance.m_QuitMessage = obj;
    }

    /// <summary>
    /// Passes iType, fTime and bAlpha unchanged to the MessageBoxD component at k = 7.
    /// </summary>
    public static void CallMessageBoxD(int iType, float fTime = 0,bool bAlpha = false)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxD"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageBoxD>().CallMessageBox(iType, fTime, bAlpha);

        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }

    /// <summary>
    /// m_bVs picks the slot: true replaces only m_VsMessageBox, false replaces only m_MessageBox,
    /// and the other slot is left alone.
    /// </summary>
    public static void CallMessageBoxE(int iMessage, string strText ="", float fTime = 1.0f, bool bAlpha = false,bool m_bVs = false)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxE"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 4.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;
        obj.GetComponent<MessageBoxE>().CallMessageBox(iMessage, strText, fTime, bAlpha);

        // With manualHeight 640, this box sits at z = 4 - 640 = -636 whichever slot it goes into.
        if (m_bVs == true)
        {
            if (MyInfoMgr.instance.m_VsMessageBox != null)
            {
                DestroyImmediate(MyInfoMgr.instance.m_VsMessageBox);
                MyInfoMgr.instance.m_VsMessageBox = null;
            }
            MyInfoMgr.instance.m_VsMessageBox = obj;
        }
        else
        {
            if (MyInfoMgr.instance.m_MessageBox != null)
            {
                DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
                MyInfoMgr.instance.m_MessageBox = null;
            }
            MyInfoMgr.instance.m_MessageBox = obj;
        }
    }
    /// <summary>
    /// Shows a single text at k = 7 and replaces the m_MessageBox dialog.
    /// </summary>
    public static void CallMessageBoxF(string TextInfo)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxF"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;
        obj.GetComponent<MessageBoxF>().CallMessageBox(TextInfo);
        
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }

    /// <summary>
    /// Forwards the target, the two button image names, the text and the callback names to
    /// MessageBoxG at k = 7.
    /// </summary>
    public static void CallMessageBoxG(GameObject objTarget, string strBtnImgName1, string strBtnImgName2, string strText, string strFunctionName1 = "", string strFunctionName2 = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageBoxG"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 7.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;
        obj.GetComponent<MessageBoxG>().CallMessageBox(objTarget, strBtnImgName1, strBtnImgName2, strText, strFunctionName1, strFunctionName2);
        
        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
    /// <summary>
    /// Opens the notice prefab at k = 5 with a URL and one optional callback, then replaces the
    /// m_MessageBox dialog.
    /// </summary>
    public static void MessageNotice(string strUrl, GameObject Obj = null, string functionName1 = "")
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("UI/MessageNotice"));
        obj.transform.parent = Camera.mainCamera.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.forward * 5.0f + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;

        obj.GetComponent<MessageNotice>().CallMessageBox(strUrl, Obj, functionName1);

        if (MyInfoMgr.instance.m_MessageBox != null)
        {
            DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
            MyInfoMgr.instance.m_MessageBox = null;
        }
        MyInfoMgr.instance.m_MessageBox = obj;
    }
}
