/*
 * Holds the coefficient applied to the save price. Initialize resets it from config unless a
 * restore point is flagged for use; in that case it only clears the flag and keeps the current
 * coefficient. savePrice is the config price times the coefficient. BuySave returns the current
 * price and then doubles the key part of the coefficient, so successive saves cost 1×, 2×, then 4×
 * the base keys.
 */
using UnityEngine;
using UnityEngine.Events;

public class DGB8UE_Store : MonoBehaviour
{
    [SerializeField]
    protected DGB8UE_StoreConfig _config = null;

    protected DGB8UE_StorePrice _savePriceCoef = default(DGB8UE_StorePrice);

    public void Initialize()
    {
        if( !useRestorePointOnInitialize ) {        
            Reset();  
        } else { 
            _BackupToRestorePoint();          
        }
    }

    public void Reset()
    {
        _savePriceCoef = _config.savePriceCoef;
    }

    public DGB8UE_StorePrice savePrice { get { return _config.savePrice * _savePriceCoef; } }

    public DGB8UE_StorePrice BuySave()
    {
        // The price is read before doubling, so the caller is charged the old price and the next
        // save costs twice as many keys.
        DGB8UE_StorePrice ret = savePrice;        
        _savePriceCoef.keys *= 2;
        return ret;
    }

    public bool useRestorePointOnInitialize { get; set; }

    protected void _BackupToRestorePoint()
    {
        useRestorePointOnInitialize = false;
    }

    public void CreateRestorePoint()
    {
    }
}
