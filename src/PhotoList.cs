/*
 * Plain data holder pairing ID and path strings with a UITexture reference.
 */
using UnityEngine;

public class PhotoList
{
    public string strID;
    public string strPath;
    public UITexture Photo;
}
