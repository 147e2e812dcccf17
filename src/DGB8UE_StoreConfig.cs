/*
 * Asset holding the base save price and the starting coefficient that the store copies on Reset.
 */
using UnityEngine;

public class DGB8UE_StoreConfig : ScriptableObject
{
    public DGB8UE_StorePrice savePrice;
    public DGB8UE_StorePrice savePriceCoef;
}
