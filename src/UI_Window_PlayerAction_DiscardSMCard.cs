/*
 * Asks the player to pick one of two cards, an old one and a new one, and reports the picked ID
 * through the handler given to SetUserChoiceHandler. InitWindow creates the two card views in
 * their holders. SetWindowData stores both IDs, binds the views and makes the old card the default
 * pick. StartAction shows both cards with the check mark on the old one. Clicking a card moves
 * both the pick and the check mark. Confirm, Close and Escape all report whatever is currently
 * picked, so none of them cancels the choice.
 */
using UnityEngine;
using RenneRa.Window;
using common.logic.game;

public class UI_Window_PlayerAction_DiscardSMCard  : UI_Window_PlayerAction
{
	public delegate void CallbackUserChoice_DiscardSMCard(int discardID);

	// Put the SMCard prefab here
	[SerializeField]
	private Transform Holder_Old;
	[SerializeField]
	private Transform Holder_New;
	[SerializeField]
	private GameObject CheckMark_Old;
	[SerializeField]
	private GameObject CheckMark_New;

	protected UIComponent_SMCard SMCard_Old;
	protected UIComponent_SMCard SMCard_New;

	protected int SMCardID_Old;
	protected int SMCardID_New;
	protected int SMCardID_Select;

	private CallbackUserChoice_DiscardSMCard OnUserChoice_Handler;

	public UI_Window_PlayerAction_DiscardSMCard()
		: base(WindowID.PLAYERACTION_DISCARD_SMCARD, false)
	{
	}

	#region Override

	protected override void InitWindow()
	{
		AttachComponent();
		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Select);
		base.ShowWindow(isAnimation);
	}

	public override void HideWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Select);
		base.HideWindow(isAnimation);
	}

	void OnEscape_Select()
	{
		OnUserChoice_Handler(SMCardID_Select);
	}

	#endregion
	
	#region Setup Opton

	public void SetWindowData(int smcardID_Old, int smcardID_New)
	{
		this.SMCardID_Old	= smcardID_Old;
		this.SMCardID_New	= smcardID_New;
		// The default pick is the old card, which matches the check mark that StartAction shows.
		this.SMCardID_Select= smcardID_Old;

		SMCard_Old.SetSMCard(SMCardID_Old, OnSMCardSelected_Old);
		SMCard_New.SetSMCard(SMCardID_New, OnSMCardSelected_New);
	}

	public override void StartAction()
	{
		CheckMark_Old.SetActive(true);
		CheckMark_New.SetActive(false);

		SMCard_Old.gameObject.SetActive(true);
		SMCard_New.gameObject.SetActive(true);

		base.StartAction();
	}

	#endregion

	#region Delegates

	public void SetUserChoiceHandler(CallbackUserChoice_DiscardSMCard handler)
	{
		OnUserChoice_Handler = handler;
	}

	public override void OnBtnClick_Close()
	{
		OnUserChoice_Handler(SMCardID_Select);
	}

	public void OnBtnClick_Confirm()
	{
		OnUserChoice_Handler(SMCardID_Select);
	}

	void OnSMCardSelected_Old(int SMCardID)
	{
		// The ID passed in by the card is ignored. The pick is taken from the stored old ID, and
		// the new-card handler below uses the stored new ID the same way.
		SMCardID_Select				= SMCardID_Old;

		CheckMark_Old.SetActive(true);
		CheckMark_New.SetActive(false);
	}

	void OnSMCardSelected_New(int SMCardID)
	{
		SMCardID_Select				= SMCardID_New;

		CheckMark_Old.SetActive(false);
		CheckMark_New.SetActive(true);
	}

	#endregion

	#region Attach

	private void AttachComponent()
	{
		// SetWindowData binds these views, so it depends on InitWindow having already run.
		SMCard_Old		= UIComponent_SMCard.CreateComponenet(Holder_Old);
		SMCard_New		= UIComponent_SMCard.CreateComponenet(Holder_New);
	}

	#endregion
}
