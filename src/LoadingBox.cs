/*
 * On each enable picks a random key from the character table and loads that key's loading image;
 * Random.Range excludes the count, so the index is always in range.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LoadingBox : MonoBehaviour
{
    public UITexture m_ChImage;

    List<short> PCList = new List<short>();

    void OnEnable()
    {
        foreach (System.Collections.Generic.KeyValuePair<int, CharacterTable> kvp in TableManager.instance.m_CharacterTable.m_CharacterTable)
        {
            PCList.Add((short)kvp.Key);
        }

        m_ChImage.material.mainTexture = Resources.Load("UI/ff_loading_cha_img_ch" + PCList[UnityEngine.Random.Range(0, PCList.Count)]) as Texture2D;
    }
}
