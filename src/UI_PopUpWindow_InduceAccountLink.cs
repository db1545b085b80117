/*
 * Auto popup that invites the player to link their account and shows the value of the
 * Account_Link_Reward constant. On request, it brings up the option window's account-link box,
 * then closes itself.
 */
using UnityEngine;
using common.dto.web;

public class UI_PopUpWindow_InduceAccountLink : UI_AutoPopupWindow_Base {

    UILinker uiLinker;

    public UI_PopUpWindow_InduceAccountLink()
        : base(RenneRa.Window.WindowID.POPUP_WINDOW_INDUCE_ACCOUNT_LINK)
    {

    }

    protected override void InitWindow() {
        uiLinker = GetComponent<UILinker>();
        // Components are linked before base.InitWindow runs and before the reward text is set by
        // name.
        uiLinker.LinkAllComponent();
        base.InitWindow();

        var reward = common.util.singleton<common.GameDB>.instance.FindConstance("Account_Link_Reward");
        Helper_Linker.SetText(uiLinker, "Dia_Value_Text", reward.ToString());
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);
    }

    public void ShowAccountLinkUI() {
        // The static flag is set before the option window is shown or opened, so it applies to
        // either path.
        UI_PopupWindow_Option.showForceAccountLink = true;
        UI_PopupWindow_Option window = WindowOutGameManager.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_OPTION) as UI_PopupWindow_Option;
        if (null != window && window.IsShown)
        {
            Helper_UI.SetActive(window.guestToPlatformBox, true);
        }
        else
        {
            LobbyUI.Get().RelatedWorldTour_ShowOption();
        }

        HideWindow(true);
    }
}
