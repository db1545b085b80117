/*
 * Lets the player choose how to settle a payment. The server parameters are parsed into a
 * SelectPaymentMethodParam for the window. The answer goes back as the chosen selection plus a
 * list of blocks picked for disposal.
 */
using System.Collections.Generic;
using common.logic;
using common.logic.game;

public class ClientGamePlayerAction_SELECT_PAYMENT_METHOD : ClientGamePlayerActionBase
{
	private UI_Window_PlayerAction_SelectPaymentMethod action_ui;

    public ClientGamePlayerAction_SELECT_PAYMENT_METHOD() : base(PlayerActionID.PAYMENT_METHOD_SELECT)
	{

	}

	protected override void Handle_OnStartAction(List<long> Params)
	{
        SelectPaymentMethodParam param = new SelectPaymentMethodParam();
		common.logic.game.PlayerActionParam.ParseParam_PAYMENT_METHOD_SELECT(Params, ref param);

		action_ui = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_SELECT_PAYMENT_METHOD) as UI_Window_PlayerAction_SelectPaymentMethod;
		action_ui.SetUserChoiceHandler(this.Handle_OnUserChoice);
		action_ui.SetWindowData(param);
		action_ui.StartAction();
	}

	protected override void Handle_OnEndAction()
	{
		action_ui.EndAction();
	}

	/// <summary>
	/// DisposalBlocks is forwarded together with the selection exactly as the window supplies it.
	/// </summary>
	protected void Handle_OnUserChoice(UserSelectionID pay_method_loan_disposal_bankruptcy, List<int> DisposalBlocks)
	{
		SendPlayerActionResult(UserSelectionParam.MakeParam_PaymentMethodSelect(pay_method_loan_disposal_bankruptcy, DisposalBlocks));
	}
}
