/*
 * Keeps an array of ushort values in the base registry's string data, one char per element, and
 * converts between the two on Load and Save. Zero is stored as ushort.MaxValue, so the saved
 * string never holds a zero char, and Load maps it back to zero.
 */
using UnityEngine;

public class DOEncryptRegistryArray : DOEncryptRegistry
{
    protected ushort[] _array;
    public DOEncryptRegistryArray()
    {
    }

    public ushort GetArrayElement(int indx)
    {
        // A stored MaxValue reads as 0, so a value set to MaxValue also comes back as 0 after Save
        // then Load.
        if (_array[indx] == ushort.MaxValue)
        {
            return 0;
        }
        return _array[indx];
    }

    public void SetArrayElement(int indx, ushort value)
    {
        _array[indx] = value;
    }

    #region overrides
    public override void Load()
    {
        base.Load();
        _array = new ushort[_data.Length];
        for (int i = 0; i < _data.Length; i++)
        {
            _array[i] = _data[i];
            if (_array[i] == ushort.MaxValue)
            {
                _array[i] = 0;
            }
        }
    }

    public override void Save()
    {
        ushort val = 0;

        _data = string.Empty;

        for (int i = 0; i < _array.Length; i++)
        {
            val = _array[i];
            if (_array[i] == 0)
            {
                val = ushort.MaxValue;
            }

            _data += (char)val;
        }

        base.Save();
    }
    #endregion

    /// <summary>
    /// Needs Load to have run first so that _array exists. Shrinking drops trailing elements and
    /// growing pads with zeros, e.g. [5, 7] resized to 3 gives [5, 7, 0].
    /// </summary>
    public void ResizeArrayTo(int size)
    {
        if (size == _array.Length)
        {
            return;
        }

        var newArr = new ushort[size];

        if (size < _array.Length)
        {
            for (int i = 0; i < size; i++)
            {
                newArr[i] = _array[i];
            }
        }
        else
        {
            for (int i = 0; i < _array.Length; i++)
            {
                newArr[i] = _array[i];
            }
            for (int i = _array.Length; i < size; i++)
            {
                newArr[i] = 0;
            }
        }

        _array = newArr;
    }

    public void ResetArray(ushort val = 0)
    {
        for (int i = 0; i < _array.Length; i++)
        {
            _array[i] = val;
        }
    }




}
