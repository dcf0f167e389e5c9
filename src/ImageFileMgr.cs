using UnityEngine;
using System.Collections;
/// <summary>
/// 파일 로드, 사용을 관리하는 클래스
/// </summary>
public class ImageFileMgr : MonoBehaviour
{

    /// <summary>
    /// WWW 클래스로 웹 폴더에 존재하는 이미지 파일을 로컬로 가져옴
    /// </summary>
    /// <param name="Mat">
    /// 파일이 적용될 Meterial
    /// </param>
    /// <param name="FileName">
    /// 파일이름
    /// </param>
    /// <param name="iVer">
    /// 갱신할때 버전이 바뀌는데, 이 변수를 통해서 바뀌는 버전을 체크
    /// </param>
    /// <param name="byType">
    /// 예외 URL 주소 타입
    /// </param> 
    /// <returns></returns>
    public static IEnumerator LoadPhotoFile(Material Mat, string FileName, int iVer, byte byType)
    {
        // The file is asked for by its name in the web folder, with its version in the query so that
        // a new version is not served from an older copy.
        string strPath = TableManager.instance.url + TableManager.instance.TablePath + FileName + "?ver=" + iVer;			// 웹상의 이미지 URL
        using (WWW www = new WWW(strPath))
        {
            yield return www;														// 다운로드 완료시까지 대기
            if (www.error != null)													// 에러 처리
            {
                Debug.Log("err");
                // byType picks the stock image: 1 for the ID face, 2 for the player info picture;
                // any other value leaves the material unchanged.
                if (byType == 1)
                    Mat.mainTexture = Resources.Load("UI/ff_main_id_face") as Texture2D;
                else if (byType == 2)
                    Mat.mainTexture = Resources.Load("UI/ff_main_info_player_pic") as Texture2D;
            }
            else
            {
                // 새로운 Texture2D 를 생성하여 리턴된 이미지로 교체한다.
                Texture2D Temp = new Texture2D(1, 1);

                // The 1x1 size is a placeholder; LoadImage resizes the texture to the decoded
                // image and returns false when the bytes are not a readable image.
                if (Temp.LoadImage(www.bytes))
                {
                    Temp.Apply(false);

                    // Waits one frame after uploading the texture before assigning it to the
                    // material.
                    yield return null;
                    Mat.mainTexture = Temp;
                }
                else
                {
                    Debug.Log("false");
                    if (byType == 1)
                        Mat.mainTexture = Resources.Load("UI/ff_main_id_face") as Texture2D;
                    else if (byType == 2)
                        Mat.mainTexture = Resources.Load("UI/ff_main_info_player_pic") as Texture2D;
                }
                yield return null;
                // The downloaded bytes are cached even when decoding failed, overwriting any
                // earlier entry for the same FileName.
                if (MyInfoMgr.instance.PhotoList.ContainsKey(FileName))
                    MyInfoMgr.instance.PhotoList[FileName] = www.bytes;
                else
                    MyInfoMgr.instance.PhotoList.Add(FileName, www.bytes);
            }
        }
    }
}
