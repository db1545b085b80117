/*
 * Fills the end-of-game reward breakdown window from a server ntf_game_reward message. Awake binds
 * one UIDataSetter per row to a child object under Window_Panel. SetWindowData then pushes each
 * money field into its row, picks a single win-condition row, and shrinks or restores the panel
 * height depending on whether that row is shown. The Confirm callback is shared by the on-screen
 * button and the Escape key, which OpenSubWindow and CloseSubWindow register and unregister with
 * WindowEscapeMgr. CreateSubWindow clones the window, attaches it under a given parent and returns
 * its component, after which callers set the data and the handler.
 */
using UnityEngine;
using static common.protocol.g2c;
using Singleton.Component;
using Singleton.Data;
using common.def;

public class UI_SubWindow_EndGameResult_RewardMoney : SubWindowBase
{

    /// <summary>
    /// The following setters share one pattern: each forwards a single amount to
    /// Helper_Linker.SetMoney with a fixed object name inside its linked row, so renaming that
    /// object in the prefab means changing the string here as well.
    /// </summary>
    protected class UIDataSetter_TourProfitPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "TourProfit_Money_Text", Poly);
        }
    }

    protected class UIDataSetter_TourStartPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "TourStartMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_LoanPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "LoanMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_LineMonopolyPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "LineMonopolyMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_ResortMonopolyPoly : UIDataSetter
    {

        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "ResortMonopolyMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_GlobalTVStationPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "GlobalTVStationMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_AwardHoldPoly : UIDataSetter
    {
        public void SetData(long Poly)
        {
            Helper_Linker.SetMoney(CompLinker, "AwardHoldMoney_Text", Poly);
        }
    }

    protected class UIDataSetter_BonusReward : UIDataSetter
    {
        public void SetData(long poly)
        {
            Helper_Linker.SetMoney(CompLinker, "BonusReward_Text", poly);
        }
    }
    
    /// <summary>
    /// Shows at most one win condition. The first positive amount, in the order triple monopoly,
    /// dome, resort, picks both the localized title and the figure, so values 0, 500, 300 show only
    /// the dome title with 500. When none is positive nothing is written, and SetWindowData hides
    /// the row in the all-zero case.
    /// </summary>
    protected class UIDataSetter_WinRule : UIDataSetter
    {
        public void SetData(long Poly_Monopoly_3, long Poly_Dome_6, long Poly_Monopoly_Resort)
        {
            if (Poly_Monopoly_3 > 0)
            {
                Helper_Linker.SetText(CompLinker, "Monopoly_Title_Text", SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE"));
                Helper_Linker.SetMoney(CompLinker, "Monopoly_Cost_Text", Poly_Monopoly_3);
            }
            else if (Poly_Dome_6 > 0)
            {
                Helper_Linker.SetText(CompLinker, "Monopoly_Title_Text", SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_DOMEFEST"));
                Helper_Linker.SetMoney(CompLinker, "Monopoly_Cost_Text", Poly_Dome_6);
            }
            else if (Poly_Monopoly_Resort > 0)
            {
                Helper_Linker.SetText(CompLinker, "Monopoly_Title_Text", SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_RESORTQUADRA"));
                Helper_Linker.SetMoney(CompLinker, "Monopoly_Cost_Text", Poly_Monopoly_Resort);
            }

        }
    }

    /// <summary>
    /// Unlike the other rows, the final total goes through SetMoney_SpecialSymbols rather than
    /// SetMoney.
    /// </summary>
    protected class UIDataSetter_FinalPoly : UIDataSetter
    {
        public void SetData(long poly)
        {
            Helper_Linker.SetMoney_SpecialSymbols(CompLinker, "FinalMoney_Text", poly);
        }
    }


    /// <summary>
    /// One setter per reward row; they exist from construction but are only bound to their objects
    /// in Awake, so SetWindowData must run after Awake.
    /// </summary>
    private UIDataSetter_TourProfitPoly Setter_TourProfitPoly = new UIDataSetter_TourProfitPoly();
    private UIDataSetter_TourStartPoly Setter_TourStartPoly = new UIDataSetter_TourStartPoly();
    private UIDataSetter_LoanPoly Setter_LoanPoly = new UIDataSetter_LoanPoly();
    private UIDataSetter_LineMonopolyPoly Setter_LineMonopolyPoly = new UIDataSetter_LineMonopolyPoly();
    private UIDataSetter_ResortMonopolyPoly Setter_ResortMonopolyPoly = new UIDataSetter_ResortMonopolyPoly();
    private UIDataSetter_GlobalTVStationPoly Setter_GlobalTVStationPoly = new UIDataSetter_GlobalTVStationPoly();
    private UIDataSetter_AwardHoldPoly Setter_AwardHoldPoly = new UIDataSetter_AwardHoldPoly();
    private UIDataSetter_BonusReward Setter_BonusReward = new UIDataSetter_BonusReward();
    private UIDataSetter_WinRule Setter_WinRulePoly = new UIDataSetter_WinRule();
    private UIDataSetter_FinalPoly Setter_FinalPoly = new UIDataSetter_FinalPoly();
    
    /// <summary>
    /// RectTR_WinRulePoly is the win-condition row and RectTR_WinRoot the whole panel;
    /// WindowRootHeight and WinPoly record their heights once so later resizes always start from
    /// the full layout.
    /// </summary>
    private RectTransform RectTR_WinRulePoly;
    private RectTransform RectTR_WinRoot;
    private float WindowRootHeight;
    private float WinPoly;

    /// <summary>
    /// Caller's Confirm callback, shared by OnClick_Confirm and OnEscape_Confirm and cleared after
    /// whichever of them runs it first.
    /// </summary>
    protected CallbackEmpty OnClickHandler_Confirm;

    /// <summary>
    /// The child paths are fixed strings that must match the prefab hierarchy.
    /// </summary>
    void Awake()
    {
        Setter_TourProfitPoly.LinkToGameObject(transform.FindChild("Window_Panel/Tour_Profit").gameObject);
        Setter_TourStartPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_TourStart").gameObject);
        Setter_LoanPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_LoanConfirm").gameObject);
        Setter_LineMonopolyPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_LineMonopoly").gameObject);
        Setter_ResortMonopolyPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_ResortMonopoly").gameObject);
        Setter_GlobalTVStationPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_GlobalTVStation").gameObject);
        Setter_AwardHoldPoly.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_AwardHold").gameObject);
        Setter_BonusReward.LinkToGameObject(transform.FindChild("Window_Panel/Detail_Info/Contents_BonusReward").gameObject);
        Setter_WinRulePoly.LinkToGameObject(transform.FindChild("Window_Panel/Monopoly").gameObject);
        Setter_FinalPoly.LinkToGameObject(transform.FindChild("Window_Panel/Contents_FinalMoney").gameObject);

        RectTR_WinRulePoly = transform.FindChild("Window_Panel/Monopoly").GetComponent<RectTransform>();
        RectTR_WinRoot = transform.FindChild("Window_Panel").GetComponent<RectTransform>();
        // Heights are read before any resize, so SetWindowData can subtract from or restore the
        // original height on every call instead of shrinking the panel again each time.
        WindowRootHeight = RectTR_WinRoot.sizeDelta.y;
        WinPoly = RectTR_WinRulePoly.sizeDelta.y;
    }

    /**
     * UI데이터 설정 메소드: SetWindowData
     * UI링커에 은닉되어 있는 오브젝트의 데이터는 변경하지 않도록 합니다.
     */
    public void SetWindowData(ntf_game_reward reward_info)
    {
        // 투어 순수익
        Setter_TourProfitPoly.SetData(reward_info.tour_profit_poly);
        // 투어 스타트 보너스
        Setter_TourStartPoly.SetData(reward_info.tour_start_poly);
        // 대출 폴리
        Setter_LoanPoly.SetData(reward_info.loan_poly);
        // 라인 독점
        Setter_LineMonopolyPoly.SetData(reward_info.extra_poly_line_monopoly_count);
        // 리조트 독점
        Setter_ResortMonopolyPoly.SetData(reward_info.extra_poly_resort_count);
        // 글로벌 방송국 개수
        Setter_GlobalTVStationPoly.SetData(reward_info.extra_poly_global_tv_owner);
        //추가 트로피, 칭호 개수
        Setter_AwardHoldPoly.SetData(reward_info.extra_poly_award_count);
		Setter_BonusReward.SetData(reward_info.extra_poly_game_bonus);
        //승리조건
        Setter_WinRulePoly.SetData(reward_info.extra_poly_monopoly_3, reward_info.extra_poly_dome_6, reward_info.extra_poly_monopoly_resort);
        // 최종
        Setter_FinalPoly.SetData(reward_info.reward_poly);

        // Collapse the panel when there is no win-condition reward: a panel 800 high with a
        // 120-high row becomes 680 with the row hidden, and a later call with a positive amount
        // sets it back to 800 and shows the row. Only the height changes; the width is kept.
        if (reward_info.extra_poly_monopoly_3 == 0 && reward_info.extra_poly_dome_6 == 0 && reward_info.extra_poly_monopoly_resort == 0) // 주의. 폴리 음수인 경우는 검증되지 않음.
        {
            RectTR_WinRulePoly.gameObject.SetActive(false);
            RectTR_WinRoot.sizeDelta = new Vector2(RectTR_WinRoot.sizeDelta.x, WindowRootHeight - WinPoly);
        }
        else
        {
            RectTR_WinRulePoly.gameObject.SetActive(true);
            RectTR_WinRoot.sizeDelta = new Vector2(RectTR_WinRoot.sizeDelta.x, WindowRootHeight);
        }
    }

    /// <summary>
    /// Escape is registered before the base open, so while this window is up Escape takes the same
    /// path as Confirm; CloseSubWindow removes the same method.
    /// </summary>
    public override void OpenSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Confirm);
        base.OpenSubWindow();
    }
    
    public override void CloseSubWindow()
    {
        SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Confirm);
        base.CloseSubWindow();
    }
    
    /// <summary>
    /// Runs the Confirm callback at most once: it is cleared after the call, so a second Escape or
    /// a later button press does nothing until SetWindowButtonHandler is called again. A handler
    /// set anew from inside the callback is also cleared by the line after it.
    /// </summary>
    private void OnEscape_Confirm()
    {
        if (OnClickHandler_Confirm != null)
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
        }
    }
    
    /**
     * UI 버튼 이벤트 핸들러를 설정하는 메소드: SetWindowButtonHandler
     */
    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm_Handler )
    {
        OnClickHandler_Confirm = OnClick_Confirm_Handler;
    }
    
    /**
     * 실제 UI Window상에 코딩 된 버튼이 이벤트를 받아 처리하는 메소드
     */
    public void OnClick_Confirm()
    {
        // Same one-shot rule as OnEscape_Confirm, so the button and Escape together fire the
        // handler only once.
        if ( OnClickHandler_Confirm != null )
        {
            OnClickHandler_Confirm();
            OnClickHandler_Confirm = null;
        }
    }
    
    /**
     * 초기 서브윈도우 생성을 위한 SubWindow 생성 메소드
     * UI_Window단에서는 시스템에 의해 해당 메소드가 호출 되는 일은 없습니다. 자동으로 Destroy됩니다.
     */
    public static UI_SubWindow_EndGameResult_RewardMoney CreateSubWindow(Transform parent)
    {
        // CreateWindow_Ingame supplies the source object by name, and Instantiate makes the copy
        // that is parented and returned; the source itself is neither parented nor returned.
        GameObject source = UIUtility.CreateWindow_Ingame("UISubWindow_EndGameResult_RewardMoney");
        GameObject instance = Instantiate(source);
        
        // 프리팹으로 생성된 서브윈도우를 얻어옵니다.
        UI_SubWindow_EndGameResult_RewardMoney subWindow = instance.GetComponent<UI_SubWindow_EndGameResult_RewardMoney>();
        
        // 인스턴스의 스케일, POSITION설정, 부모윈도우에 링크를 시킨다.
        instance.transform.localScale = source.transform.localScale;
        instance.transform.localPosition = Vector3.zero;
        // With worldPositionStays false, the copied scale and zeroed position are kept as local
        // values under the new parent.
        instance.transform.SetParent(parent, false);
        instance.SetActive(true);
        
        return subWindow;
    }
    
}
