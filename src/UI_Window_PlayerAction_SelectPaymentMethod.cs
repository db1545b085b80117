/*
 * Lets the local player cover a payment shortfall by taking a loan, selling blocks or declaring
 * bankruptcy, and reports the choice through a callback. InitWindow builds eight sub-windows as
 * hidden children of this window. SetWindowData must supply the payment parameters before
 * StartAction opens the main panel, because OpenSubWindow reads PaymentParam. Each button handler
 * does one of two things: it moves to another panel through OpenSubWindow, which hides the other
 * panels first, or it passes the final choice to the handler set by SetUserChoiceHandler.
 * PaymentParam and IsEnableLoanButton are shared across panel switches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

    

public class UI_Window_PlayerAction_SelectPaymentMethod : UI_Window_PlayerAction
{
    /// <summary>
    /// The handler receives the chosen UserSelectionID and the selected block list; the loan and
    /// bankruptcy paths pass null for the list.
    /// </summary>
    public delegate void CallbackUserChoice_PaymentMethodSelect(common.logic.game.UserSelectionID pay_method_loan_disposal_bankruptcy, List<int> disposalBlockList);

    /// <summary>
    /// Ids dispatched by OpenSubWindow; the three Show_Why values share one branch and are told
    /// apart inside OpenWindow_Why.
    /// </summary>
    private enum SubWindowID
    {
        Main = 0,
        Loan,
        Select,
        Select_Alter,
        Bankrupty,
        Show_Why_CanNotLoan_UseOnce,
        Show_Why_CanNotLoan_NoPoly,
        Show_Why_CanNotDisposal
    }

    // V SubWindows
    protected UI_SubWindow_SelectPaymentMethod SubWindow_Main = null;
    protected UI_SubWindow_SelectPaymentMethod_Loan_Confirm SubWindow_Loan = null;
    protected UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select SubWindow_DisposalSelect = null;
    protected UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough SubWindow_DisposalSelect_Alter = null;
    protected UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm SubWindow_Bankruptcy = null;

    /// <summary>
    /// Explanation panels shown when an option is unavailable; CloseWindow_Why hides all three
    /// together.
    /// </summary>
    protected UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce SubWindow_Loan_UseOnlyOnce = null;
    protected UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly SubWindow_Loan_NoPoly = null;
    protected UI_SubWindow_SelectPaymentMethod_WhyCanNotDisposal SubWindow_Disposal_NoBlock = null;
    // A SubWindows

    // V Data
    protected common.logic.game.SelectPaymentMethodParam PaymentParam = null;
    /// <summary>
    /// Passed to the main panel as its loan-button flag each time that panel opens; declining the
    /// loan confirmation clears it, and nothing here sets it back to true.
    /// </summary>
    protected bool IsEnableLoanButton = true;
    // A Data

    // V Handler
    private CallbackUserChoice_PaymentMethodSelect OnUserChoice_Handler = null;
    // A Handler


    public UI_Window_PlayerAction_SelectPaymentMethod()
        : base(WindowID.PLAYERACTION_SELECT_PAYMENT_METHOD, false)
    {
    }

    // V IUIWindow Implement
    protected override void InitWindow()
    {
        // Sub-windows are created before the base initialisation, and every OpenSubWindow or
        // CloseAllSubWindow call dereferences them, so they must exist before StartAction.
        AttachComponent();

        base.InitWindow();
    }
    // A IUIWindow Implement


    // IUI_Window_PlayerAction Interface
    public void SetWindowData(common.logic.game.SelectPaymentMethodParam Param)
    {
        // Stored by reference, so the disposal path's rewrite of AutoSelectedBlocks changes the
        // caller's object.
        PaymentParam = Param;
    }

    public override void StartAction()
    {
        // Needs SetWindowData to have run first, because the main branch reads PaymentParam.
        OpenSubWindow(SubWindowID.Main);

        base.StartAction();
    }

    public override void EndAction()
    {
        // Hides the explanation panels as well as the main ones before the base ends the action.
        CloseAllSubWindow();
        base.EndAction();
    }


    // SubWindow
    private void OpenSubWindow(SubWindowID WndID)
    {
        // Each branch closes every panel except its target, then opens the target and binds its
        // data and handlers again, so each visit redraws the panel with the current values.
        if (WndID == SubWindowID.Main)
        {
            SubWindow_Loan.CloseSubWindow();
            SubWindow_DisposalSelect.CloseSubWindow();
            SubWindow_DisposalSelect_Alter.CloseSubWindow();
            SubWindow_Bankruptcy.CloseSubWindow();
            CloseWindow_Why();

            SubWindow_Main.OpenSubWindow();
            // The shortfall passed is Payment minus CurrentMoney: Payment 500 and CurrentMoney 320
            // give 180. It is not clamped, so cash that already covers the payment gives a
            // negative value.
            SubWindow_Main.SetWindowData(PaymentParam.CanLoanMoney, PaymentParam.CanSellBlocks,
                (PaymentParam.Payment - PaymentParam.CurrentMoney), PaymentParam.CurrentMoney, IsEnableLoanButton);
            SubWindow_Main.SetWindowButtonHandler(BtnClick_Main_Loan, BtnClick_Main_Disposal, BtnClick_Main_Bankruptcy);
        }
        else if(WndID == SubWindowID.Loan)
        {
            SubWindow_Main.CloseSubWindow();
            SubWindow_DisposalSelect.CloseSubWindow();
            SubWindow_DisposalSelect_Alter.CloseSubWindow();
            SubWindow_Bankruptcy.CloseSubWindow();
            CloseWindow_Why();

            SubWindow_Loan.OpenSubWindow();
            SubWindow_Loan.SetWindowButtonHandler(BtnClick_Loan_Yes, BtnClick_Loan_No);
			// The loan panel gets the local player's Poly from GamePlayerManager and the full
			// Payment, not the shortfall.
			SubWindow_Loan.SetWindowData(GamePlayerManager.Get().GetMe().Poly, 
			                             PaymentParam.Payment);
        }
        else if (WndID == SubWindowID.Select)
        {
            SubWindow_Main.CloseSubWindow();
            SubWindow_Loan.CloseSubWindow();
            SubWindow_DisposalSelect_Alter.CloseSubWindow();
            SubWindow_Bankruptcy.CloseSubWindow();
            CloseWindow_Why();

            SubWindow_DisposalSelect.OpenSubWindow();
            // The whole parameter object is handed over, including AutoSelectedBlocks, which may
            // hold a previous selection that fell short.
            SubWindow_DisposalSelect.SetWindowData(PaymentParam);
            SubWindow_DisposalSelect.SetWindowButtonHandler(BtnClick_DisposalSelect_Disposal, BtnClick_DisposalSelect_Cancle);
        }
        else if (WndID == SubWindowID.Select_Alter)
        {
            SubWindow_Main.CloseSubWindow();
            SubWindow_Loan.CloseSubWindow();
            SubWindow_DisposalSelect.CloseSubWindow();
            SubWindow_Bankruptcy.CloseSubWindow();
            CloseWindow_Why();

            SubWindow_DisposalSelect_Alter.OpenSubWindow();
            // This panel has only a confirm button, and it leads back to the selection panel.
            SubWindow_DisposalSelect_Alter.SetWindowButtonHandler(BtnClick_DisposalSelect_Alter_Confirm);
        }
        else if (WndID == SubWindowID.Bankrupty)
        {
            SubWindow_Main.CloseSubWindow();
            SubWindow_Loan.CloseSubWindow();
            SubWindow_DisposalSelect.CloseSubWindow();
            SubWindow_DisposalSelect_Alter.CloseSubWindow();
            CloseWindow_Why();

            SubWindow_Bankruptcy.OpenSubWindow();
            SubWindow_Bankruptcy.SetWindowButtonHandler(BtnClick_Bankruptcy_Yes, BtnClick_Bankruptcy_No);
        }
        else if (WndID == SubWindowID.Show_Why_CanNotDisposal
            || WndID == SubWindowID.Show_Why_CanNotLoan_NoPoly
            || WndID == SubWindowID.Show_Why_CanNotLoan_UseOnce)
        {
            SubWindow_Main.CloseSubWindow();
            SubWindow_Loan.CloseSubWindow();
            SubWindow_DisposalSelect.CloseSubWindow();
            SubWindow_DisposalSelect_Alter.CloseSubWindow();
            SubWindow_Bankruptcy.CloseSubWindow();
            // Any open explanation panel is closed before the requested one opens, so moving
            // between them leaves only the new panel visible.
            CloseWindow_Why();

            OpenWindow_Why(WndID);
        }
    }

    private void CloseAllSubWindow()
    {
        SubWindow_Main.CloseSubWindow();
        SubWindow_Loan.CloseSubWindow();
        SubWindow_DisposalSelect.CloseSubWindow();
        SubWindow_DisposalSelect_Alter.CloseSubWindow();
        SubWindow_Bankruptcy.CloseSubWindow();
        CloseWindow_Why();
    }

    /// <summary>
    /// Opens one explanation panel; any id outside the three Show_Why values matches no case and
    /// opens nothing.
    /// </summary>
    private void OpenWindow_Why(SubWindowID why_wnd_id)
    {
        switch (why_wnd_id)
        {
            case SubWindowID.Show_Why_CanNotLoan_NoPoly:
            {
                SubWindow_Loan_NoPoly.OpenSubWindow();
                SubWindow_Loan_NoPoly.SetWindowButtonHandler(BtnClick_Why_Confirm);
            }
	        break;

            case SubWindowID.Show_Why_CanNotLoan_UseOnce:
            {
                SubWindow_Loan_UseOnlyOnce.OpenSubWindow();
                SubWindow_Loan_UseOnlyOnce.SetWindowButtonHandler(BtnClick_Why_Confirm);
            }
	        break;

            case SubWindowID.Show_Why_CanNotDisposal:
            {
                SubWindow_Disposal_NoBlock.OpenSubWindow();
                SubWindow_Disposal_NoBlock.SetWindowButtonHandler(BtnClick_Why_Confirm);
            }
	        break;
        }
    }

    private void CloseWindow_Why()
    {
        SubWindow_Loan_UseOnlyOnce.CloseSubWindow();
        SubWindow_Loan_NoPoly.CloseSubWindow();
        SubWindow_Disposal_NoBlock.CloseSubWindow();
    }


    // User Choice Set
    public void SetUserChoiceHandler(CallbackUserChoice_PaymentMethodSelect OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }


    // ButtonEvent
    #region MainButtonEvent
    private void BtnClick_Main_Loan()
    {
        // NONE opens the loan confirmation, and NO_POLY or USE_ONCE open the matching explanation;
        // any other value leaves the current panel as it is.
        if(PaymentParam.CanLoanMoney == common.logic.game.WhyCanNotLoanMoney.NONE)
        {
            OpenSubWindow(SubWindowID.Loan);
        }
        else if (PaymentParam.CanLoanMoney == common.logic.game.WhyCanNotLoanMoney.NO_POLY)
        {
            OpenSubWindow(SubWindowID.Show_Why_CanNotLoan_NoPoly);
        }
        else if (PaymentParam.CanLoanMoney == common.logic.game.WhyCanNotLoanMoney.USE_ONCE)
        {
            OpenSubWindow(SubWindowID.Show_Why_CanNotLoan_UseOnce);
        }
    }

    private void BtnClick_Main_Disposal()
    {
        if (PaymentParam.CanSellBlocks == true)
        {
            OpenSubWindow(SubWindowID.Select);
        }
        else
        {
            OpenSubWindow(SubWindowID.Show_Why_CanNotDisposal);
        }
    }

    private void BtnClick_Main_Bankruptcy()
    {
        OpenSubWindow(SubWindowID.Bankrupty);
    }
    #endregion

    #region LoanSubWindowEvent
    private void BtnClick_Loan_Yes()
    {
        // Needs SetUserChoiceHandler to have set the callback, since it is invoked directly.
        OnUserChoice_Handler(common.logic.game.UserSelectionID.PAYMENT_METHOD_LOAN, null);
    }

    private void BtnClick_Loan_No()
    {
        // Declining the loan turns the loan button off for every later opening of the main panel.
        IsEnableLoanButton = false;

        OpenSubWindow(SubWindowID.Main);
    }
    #endregion

    #region BankruptySubWindowEvent
    private void BtnClick_Bankruptcy_Yes()
    {
        OnUserChoice_Handler(common.logic.game.UserSelectionID.PAYMENT_METHOD_BANKRUPTCY, null);
    }

    private void BtnClick_Bankruptcy_No()
    {
        OpenSubWindow(SubWindowID.Main);
    }
    #endregion

    #region DisposalSubWindow SellEvent
    private void BtnClick_DisposalSelect_Disposal()
    {
        List<int> Result = new List<int>();
        // Fills Result with the selected blocks and returns their combined price.
        Int64 SelectedBlockValue = SubWindow_DisposalSelect.GetAllSelectedBlockList_AndTotalPirce(ref Result);

        // The sale is accepted only if it covers the payment together with cash. With CurrentMoney
        // 320 and Payment 500, blocks worth 200 give 520, so disposal is reported; blocks worth
        // 150 give 470, so the not-enough panel opens.
        if ((SelectedBlockValue + PaymentParam.CurrentMoney) >= PaymentParam.Payment)
        {
            OnUserChoice_Handler(common.logic.game.UserSelectionID.PAYMENT_METHOD_DISPOSAL, Result);
        }
        else
        {
            // The short selection is saved into AutoSelectedBlocks. The selection panel receives
            // it again through SetWindowData(PaymentParam) when the player returns from the
            // not-enough panel.
            PaymentParam.AutoSelectedBlocks.Clear();
            PaymentParam.AutoSelectedBlocks.AddRange(Result);

            OpenSubWindow(SubWindowID.Select_Alter);
        }
    }

    private void BtnClick_DisposalSelect_Cancle()
    {
        OpenSubWindow(SubWindowID.Main);
    }

    private void BtnClick_DisposalSelect_Alter_Confirm()
    {
        // Reopening the selection panel binds PaymentParam again, including the saved selection.
        OpenSubWindow(SubWindowID.Select);
    }
    #endregion

    #region Why Yes
    private void BtnClick_Why_Confirm()
    {
        // All three explanation panels share this handler and return to the main panel.
        OpenSubWindow(SubWindowID.Main);
    }
    #endregion ButtonEvent


    /// <summary>
    /// Each sub-window is created under this transform and hidden at once, so nothing shows until
    /// StartAction opens the main panel.
    /// </summary>
    private void AttachComponent()
    {
        SubWindow_Main = UI_SubWindow_SelectPaymentMethod.CreateSubWindow(this.transform);
        SubWindow_Main.CloseSubWindow();

        SubWindow_Loan = UI_SubWindow_SelectPaymentMethod_Loan_Confirm.CreateSubWindow(this.transform);
        SubWindow_Loan.CloseSubWindow();

        SubWindow_DisposalSelect = UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select.CreateSubWindow(this.transform);
        SubWindow_DisposalSelect.CloseSubWindow();

        SubWindow_DisposalSelect_Alter = UI_SubWindow_SelectPaymentMethod_DisposalBlock_Select_Alter_NotEnough.CreateSubWindow(this.transform);
        SubWindow_DisposalSelect_Alter.CloseSubWindow();
      
        SubWindow_Bankruptcy = UI_SubWindow_SelectPaymentMethod_Bankruptcy_Confirm.CreateSubWindow(this.transform);
        SubWindow_Bankruptcy.CloseSubWindow();

        SubWindow_Loan_UseOnlyOnce = UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_UseOnlyOnce.CreateSubWindow(this.transform);
        SubWindow_Loan_UseOnlyOnce.CloseSubWindow();

        SubWindow_Loan_NoPoly = UI_SubWindow_SelectPaymentMethod_WhyCanNotLoan_NoPoly.CreateSubWindow(this.transform);
        SubWindow_Loan_NoPoly.CloseSubWindow();

        SubWindow_Disposal_NoBlock = UI_SubWindow_SelectPaymentMethod_WhyCanNotDisposal.CreateSubWindow(this.transform);
        SubWindow_Disposal_NoBlock.CloseSubWindow();
    }
}
