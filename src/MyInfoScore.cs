/*
 * Keeps four score values only as encrypted strings. Each property encrypts value.ToString()
 * through MyInfoMgr.instance.m_crypt on set, and decrypts and float.Parse-s on get.
 * MyInfoMgr.instance and its crypt object must therefore exist before any property is touched.
 */
using UnityEngine;

public class MyInfoScore
{
    /// <summary>
    /// These string fields hold ciphertext, and the getters expect to reverse it; writing a plain
    /// number straight into a field skips that encryption.
    /// </summary>
    public string m_iComboScore = string.Empty;
    public string m_iFinishScore = string.Empty;
    public string m_iPerPectScore = string.Empty;
    public string m_iTimeCount = string.Empty;

    public float ComboScore
    {
        get
        {
            // ToString and float.Parse both use the current culture, so a value round-trips only
            // while the culture stays the same.
            return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_iComboScore));
        }
        set
        {
            m_iComboScore = MyInfoMgr.instance.m_crypt.Encrypt(value.ToString());
        }
    }
    public float FinishScore
    {
        get
        {
            return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_iFinishScore));
        }
        set
        {
            m_iFinishScore = MyInfoMgr.instance.m_crypt.Encrypt(value.ToString());
        }
    }
    public float PerPectScore
    {
        get
        {
            return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_iPerPectScore));
        }
        set
        {
            m_iPerPectScore = MyInfoMgr.instance.m_crypt.Encrypt(value.ToString());
        }
    }
    public float TimeCount
    {
        get
        {
            return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_iTimeCount));
        }
        set
        {
            m_iTimeCount = MyInfoMgr.instance.m_crypt.Encrypt(value.ToString());
        }
    }
}
