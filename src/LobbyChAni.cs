/*
 * Plays the first named clip on this object's Animation in the Room scene and the second in
 * LobbyScene.
 */
using UnityEngine;

public class LobbyChAni : MonoBehaviour
{
    public string[] m_Aniname = new string[2];

    void Start()
    {
        if (Application.loadedLevelName == "Room")
        {
            animation.Play(m_Aniname[0]);
        }
        else if (Application.loadedLevelName == "LobbyScene")
        {
            animation.Play(m_Aniname[1]);
        }
    }
}
