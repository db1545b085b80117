/*
 * Yes/no prompt for building a resort on a vacation-spot block. SetWindowData shows the block's
 * name and puts the same build price, computed from the block ID, into the host, total and payment
 * fields. The Build button reports YES. Cancel, Close and Escape report NO through the handler
 * given to SetUserChoiceHandler.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_PlayerAction_BuildResort : UI_Window_PlayerAction
{
	public UI_Window_PlayerAction_BuildResort()
		: base(WindowID.PLAYERACTION_BUILD_RESORT, false)
	{
	}

	public delegate void CallbackUserChoice_BuildResort(common.logic.game.UserSelectionID selection);

	protected UILinker Linker;

	private CallbackUserChoice_BuildResort OnUserChoice_Handler;

	#region Override UIWindow

	protected override void InitWindow()
	{
		Linker = base.GetComponent<UILinker>();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		// Escape is registered on show and removed on hide, so it answers NO only while this
		// window is visible.
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Cancle);
		base.ShowWindow(isAnimation);
	}

	public override void HideWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancle);
		base.HideWindow(isAnimation);
	}

	void OnEscape_Cancle()
	{
		// The handler is called without a null check, so SetUserChoiceHandler must be called
		// before any button or Escape can fire.
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	#endregion

	#region Setup Opton

	public void SetWindowData(BlockVacationSpot block)
	{
		SetupComponent(block);
	}

	private void SetupComponent(BlockVacationSpot block)
	{
		// A null block, or a block with no DB entry, leaves the text and money fields as they
		// were.
		if (null == block)
		{
			return;
		}

		GDS_ClientDefine.GDS_Block blockstat = block.GetDB();
		if (blockstat != null)
		{
			// Land Title
			string landName = UIUtility.GetBlock_Name_LK(blockstat.DisplayName);

			// Money
			long construct_price = GameManager.Get().MoneyCalculator.CalMoney_VC_BuildPrice(block.BlockID);

			// 0) Land Name
			Helper_Linker.SetText(Linker, "LandName", landName);

			// 1) Host Price
			Helper_Linker.SetMoney(Linker, "HostPrice", construct_price);
			// 2) Total Price
			Helper_Linker.SetMoney(Linker, "TotalPrice", construct_price);
			// 3) Payment Price
			Helper_Linker.SetMoney(Linker, "PaymentPrice", construct_price);
		}
	}

	#endregion

	#region Delegates

	public void SetUserChoiceHandler(CallbackUserChoice_BuildResort handler)
	{
		OnUserChoice_Handler = handler;
	}

	public void OnBtnClick_Build()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.YES);
	}

	public void OnBtnClick_Cancel()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	/// <summary>
	/// Closing is treated as declining, exactly like Cancel and Escape.
	/// </summary>
	public override void OnBtnClick_Close()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	#endregion
}
