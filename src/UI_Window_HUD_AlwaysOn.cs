/*
 * Sets up the always-visible in-game HUD window, which on initialization creates its tax bank
 * money component as a child of this window.
 */
using UnityEngine;

[AddComponentMenu("RenneRa/UIWindow/HUD/AlwaysOn")]
public class UI_Window_HUD_AlwaysOn : WindowInGame
{
    protected UIComponent_HUD_AlwaysOnWindow_TaxBankMoney TaxBankMoney;

    public UI_Window_HUD_AlwaysOn()
        : base(RenneRa.Window.WindowID.HUD_ALWAYS_ON, false)
    {
    }

    protected override void InitWindow()
    {
        TaxBankMoney = UIComponent_HUD_AlwaysOnWindow_TaxBankMoney.CreateComponent(transform);
    }
}
