/*
 * Root of the in-game interface. Initialize stores the game first, because the menu and main parts
 * read it through ui while they register. It then sets up the menu and then the main part; Clear
 * tears them down in the reverse order.
 */
using UnityEngine;

public class DGB8UE_GameUI : MonoBehaviour
{
    [SerializeField]
    protected DGB8UE_GameUIMenu _menu = null;

    [SerializeField]
    protected DGB8UE_GameUIMain _main = null;

    public DGB8UE_Game game { get; protected set; }

    public void Initialize(DGB8UE_Game __game)
    {
        game = __game;
        _InitializeMenu();
        _InitializeMain();
    }

    protected void _InitializeMenu()
    {
        _menu.Initialize(this);
    }

    protected void _InitializeMain()
    {
        _main.Initialize(this);
    }

    public void Clear()
    {
        _ClearMain();
        _ClearMenu();
    }

    protected void _ClearMain()
    {
        _main.Clear();
    }

    protected void _ClearMenu()
    {
        _menu.Clear();
    }
}
