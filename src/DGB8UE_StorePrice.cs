using UnityEngine;

/// <summary>
/// A price, or a wallet, in coins and keys.
/// </summary>
[System.Serializable]
public struct DGB8UE_StorePrice
{
    public int coins;
    public int keys;

    /// <summary>
    /// Pairwise: coins times coins, keys times keys. For example (5, 5) * (1, 2) gives (5, 10).
    /// </summary>
    public static DGB8UE_StorePrice operator *(DGB8UE_StorePrice a, DGB8UE_StorePrice b)
    {
        a.coins *= b.coins;
        a.keys *= b.keys;

        return a;
    }
}
