using System;
using UnityEngine;

/// <summary>
/// One value saved in PlayerPrefs under a key name. The data is saved encrypted: each char is
/// XORed with a key stream made from the key name, then the UTF-16 bytes are written as Base64.
/// </summary>
public class DOEncryptRegistry : MonoBehaviour
{
    [SerializeField]
    protected string _registryName;

    protected string _data = string.Empty;

    public bool isInit
    {
        get;
        protected set;
    }

    #region initialize
    /// <summary>
    /// Loads the saved value, so GetInt can be read right after.
    /// </summary>
    public virtual void Initialize()
    {
        Load();
        isInit = true;
    }
    #endregion

    #region load and save
    /// <summary>
    /// Nothing saved gives empty data.
    /// </summary>
    public virtual void Load()
    {
        _data = PlayerPrefs.HasKey(_registryName) ? _Decrypt(PlayerPrefs.GetString(_registryName)) : string.Empty;
    }

    public virtual void Save()
    {
        PlayerPrefs.SetString(_registryName, _Encrypt(_data));
        PlayerPrefs.Save();
    }
    #endregion

    #region value
    public void Set(int value)
    {
        _data = value.ToString();
    }

    /// <summary>
    /// 0 when nothing is saved.
    /// </summary>
    public int GetInt()
    {
        if (_data.Length == 0)
        {
            return 0;
        }
        return int.Parse(_data);
    }
    #endregion

    #region encryption
    protected string _Encrypt(string __data)
    {
        char[] chars = __data.ToCharArray();
        _Xor(chars);
        byte[] bytes = new byte[chars.Length * 2];
        Buffer.BlockCopy(chars, 0, bytes, 0, bytes.Length);
        return Convert.ToBase64String(bytes);
    }

    protected string _Decrypt(string __text)
    {
        byte[] bytes = Convert.FromBase64String(__text);
        char[] chars = new char[bytes.Length / 2];
        Buffer.BlockCopy(bytes, 0, chars, 0, chars.Length * 2);
        _Xor(chars);
        return new string(chars);
    }

    /// <summary>
    /// Applying it twice gives the chars back. Works on chars, not text, so any value 1..65535
    /// survives.
    /// </summary>
    protected void _Xor(char[] __chars)
    {
        uint key = 2166136261u;
        for (int i = 0; i < _registryName.Length; i++)
        {
            key = (key ^ _registryName[i]) * 16777619u;
        }
        for (int i = 0; i < __chars.Length; i++)
        {
            key = key * 1103515245u + 12345u;
            __chars[i] = (char)(__chars[i] ^ (key >> 16));
        }
    }
    #endregion

    #region clear
    /// <summary>
    /// Forgets the loaded value; the saved one stays.
    /// </summary>
    public virtual void Clear()
    {
        isInit = false;
        _data = string.Empty;
    }
    #endregion
}
