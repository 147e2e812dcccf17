using UnityEngine;

public class DGB8UE_StoreManager : MonoBehaviour
{
    [SerializeField]
    protected DGB8UE_PlaneStore _planeStore = null;
    [SerializeField]
    protected DGB8UE_PlanesConfigContainer _planes = null;

    public DGB8UE_Game game { get; protected set; }
    public DGB8UE_PlaneStore planeStore { get { return _planeStore; } }

    /// <summary>
    /// The current continue price of the game's store.
    /// </summary>
    public DGB8UE_StorePrice savePrice { get { return game.store.savePrice; } }

    public void Initialize(DGB8UE_Game __game)
    {
        game = __game;
        _planeStore.Initialize();
    }

    public bool CanBuySave()
    {
        return _CanPay(savePrice);
    }

    /// <summary>
    /// Pays the current price from the wallet; the store doubles the next one.
    /// </summary>
    public void BuySave()
    {
        if (!CanBuySave())
        {
            return;
        }
        game.itemsManager.BuySomething(game.store.BuySave());
    }

    /// <summary>
    /// Not owned yet and affordable.
    /// </summary>
    public bool CanBuyPlane(EDGB8UE_PlaneType type)
    {
        return !_planeStore.IsBought(type) && _CanPay(_planes[type].storePrice);
    }

    public void BuyPlane(EDGB8UE_PlaneType type)
    {
        if (!CanBuyPlane(type))
        {
            return;
        }
        game.itemsManager.BuySomething(_planes[type].storePrice);
        _planeStore.Buy(type);
    }

    /// <summary>
    /// True when the wallet holds at least the price in both coins and keys.
    /// </summary>
    protected bool _CanPay(DGB8UE_StorePrice price)
    {
        DGB8UE_StorePrice wallet = game.itemsManager.storePrice;
        return wallet.coins >= price.coins && wallet.keys >= price.keys;
    }
}
