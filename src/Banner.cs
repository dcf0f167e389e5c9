using UnityEngine;
using System.Collections;

/// <summary>
/// The title screen's news banner. SetBanner reads notice/TitleBanner.txt as TableManager.SetBannerLoad
/// reads its banners, one line "flag,version,imageFile,url,userInfoType": flag 0 hides the banner, the
/// image comes from notice/image/, and url and userInfoType are what TitleMgr.BannerBtn opens.
/// </summary>
public class Banner : MonoBehaviour
{
	public string m_strUrl = string.Empty;
	public int m_iUserInfoType = 0;

	public void SetBanner()
	{
		StartCoroutine("BannerLoad");
	}

	IEnumerator BannerLoad()
	{
		using (var www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/TitleBanner.txt"))
		{
			yield return www;

			string[] TextInfo = www.error != null ? new string[] { "0" } : System.Text.Encoding.Default.GetString(www.bytes).Split('\n')[0].Split(',');
			if (int.Parse(TextInfo[0]) == 0 || TextInfo.Length < 5)
			{
				gameObject.SetActive(false);
				yield break;
			}

			m_strUrl = TextInfo[3];
			m_iUserInfoType = int.Parse(TextInfo[4]);

			using (var www1 = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/image/" + TextInfo[2]))
			{
				yield return www1;
				if (www1.error != null)
				{
					gameObject.SetActive(false);
				}
				else
				{
					GetComponent<UITexture>().material.mainTexture = www1.texture;
					GetComponent<UITexture>().MakePixelPerfect();
					gameObject.SetActive(true);
				}
			}
		}
	}
}
