/*
 * Shows the price of reviving an abandoned concert hall and reports the player's yes or no through
 * a handler. InitWindow links the UI and creates the star card and the three grade slots, so it
 * must run before SetWindowData, which fills them. SetWindowData stores the block, owner, card and
 * grade, then SetupComponent writes the nation name, the card, a price per slot, the total host
 * cost and the admission. A slot is marked GHOSTCITY when the hall's grade compares below that
 * slot's grade, and NONE otherwise. Escape is handled only while the window is shown.
 */
using UnityEngine;
using common;

using common.logic.game;
using RenneRa.Window;

/// <summary>
/// Shows the abandoned hall's star card, one price per grade slot, the total host cost and the
/// admission fee.
/// </summary>
public class UI_Window_PlayerAction_Revive_ConcertHall : UI_Window_PlayerAction
{
	public UI_Window_PlayerAction_Revive_ConcertHall()
		: base(WindowID.PLAYERACTION_REVIVE_CONCERTHALL, false)
	{
	}

	/// <summary>
	/// Only yes or no is passed back, so the caller must keep the block, owner, card and grade
	/// itself.
	/// </summary>
	public delegate void CallbackUserChoice_ReviveConcertHall(common.logic.game.UserSelectionID selection);

	protected UILinker Linker;

	protected BlockNation NationBolck;
	/// <summary>
	/// These three values are used both to price the slots and to fill the star card.
	/// </summary>
	protected long GhostCity_OwnerID;
	protected long GhostCity_StarCardInstID;
	protected GDE_ConcertHallGrade GhostCity_Grade;

	protected UIComponent_StarCard StarCard;

	/// <summary>
	/// Each slot is tied to one fixed grade in SetupComponent, whatever grade the hall has.
	/// </summary>
	protected UIComponent_PlayerAction_BuildingSlot BuildSlot_OnAir;
	protected UIComponent_PlayerAction_BuildingSlot BuildSlot_Concert;
	protected UIComponent_PlayerAction_BuildingSlot BuildSlot_SMNation;

	private CallbackUserChoice_ReviveConcertHall OnUserChoice_Handler;

	#region Override UIWindow

	protected override void InitWindow()
	{
		Linker = base.GetComponent<UILinker>();
		Linker.LinkAllComponent();

		AttachComponent();

		base.InitWindow();
	}

	public override void ShowWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.AddEscapeWindow(OnEscape_Cancle);
		base.ShowWindow(isAnimation);
	}

	/// <summary>
	/// Removing the escape handler on hide keeps a closed window from answering escape.
	/// </summary>
	public override void HideWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancle);
		base.HideWindow(isAnimation);
	}

	/// <summary>
	/// Escape counts as a cancel. A handler that was never set makes this call throw.
	/// </summary>
	void OnEscape_Cancle()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	#endregion

	#region Setup Opton

	/// <summary>
	/// The grade, owner and card are stored before setup, since every price calculation reads them.
	/// </summary>
	public void SetWindowData(BlockNation block, long ghostcityOwnerID, long ghostcityStarcardUID, GDE_ConcertHallGrade ghostcityGrade)
	{
		NationBolck					= block;
		GhostCity_Grade				= ghostcityGrade;
		GhostCity_OwnerID			= ghostcityOwnerID;
		GhostCity_StarCardInstID	= ghostcityStarcardUID; 

		SetupComponent();
	}

	private void SetupComponent()
	{
		// A null block returns at once, and the window keeps whatever it showed before.
		if (null == NationBolck)
		{
			return;
		}

		GDS_ClientDefine.GDS_Block blockstat = NationBolck.GetDB();
		// When the block has no DB entry, nothing is written and the star card keeps its last
		// active state.
		if (blockstat != null)
		{
			// Land Title
			string landName = UIUtility.GetBlock_Name_LK(blockstat.DisplayName);

			Helper_Linker.SetText(Linker, "NationName", landName);

			// StarCard
			StarCard.SetOwnedStarCard(GhostCity_OwnerID, GhostCity_StarCardInstID);
			// The card is turned on here, so it stays hidden until a block with a DB entry is set
			// up.
			StarCard.gameObject.SetActive(true);

			// Money
			long myUserID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;

			// Each slot is priced for its own grade, whether or not that grade can be chosen.
			long price_OnAir		= NationBolck.CalMoney_GhostCityPrice_ForBuildingSlot(myUserID, GhostCity_OwnerID, GhostCity_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_OnAir);
			// All prices take the local player's id from the line above, which throws if the local
			// player is not known.
			long price_Concert		= NationBolck.CalMoney_GhostCityPrice_ForBuildingSlot(myUserID, GhostCity_OwnerID, GhostCity_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_Concert);
			long price_SMNation		= NationBolck.CalMoney_GhostCityPrice_ForBuildingSlot(myUserID, GhostCity_OwnerID, GhostCity_StarCardInstID, GDE_ConcertHallGrade.GDE_CHG_SMnation);

			// 1) On Air Slot
			BuildSlot_OnAir.SetData(price_OnAir, GDE_ConcertHallGrade.GDE_CHG_OnAir, GhostCity_Grade, GhostCity_Grade >= GDE_ConcertHallGrade.GDE_CHG_OnAir ? common.logic.game.WhyCantBuild.NONE : common.logic.game.WhyCantBuild.GHOSTCITY);
			// 2) Concert Slot
			BuildSlot_Concert.SetData(price_Concert, GDE_ConcertHallGrade.GDE_CHG_Concert, GhostCity_Grade, GhostCity_Grade >= GDE_ConcertHallGrade.GDE_CHG_Concert ? common.logic.game.WhyCantBuild.NONE : common.logic.game.WhyCantBuild.GHOSTCITY);
			// 3) SM Nation Slot
			BuildSlot_SMNation.SetData(price_SMNation, GDE_ConcertHallGrade.GDE_CHG_SMnation, GhostCity_Grade, GhostCity_Grade >= GDE_ConcertHallGrade.GDE_CHG_SMnation ? common.logic.game.WhyCantBuild.NONE : common.logic.game.WhyCantBuild.GHOSTCITY);

			// 4) Total Host Price
			long priceHost			= NationBolck.CalMoney_GhostCityPrice(myUserID, GhostCity_OwnerID, GhostCity_StarCardInstID, GhostCity_Grade);
			// The total uses the hall's own grade rather than any single slot's grade.
			Helper_Linker.SetMoney(Linker, "Host_Cost", priceHost);

			// 5) Admission
			long admission			= NationBolck.CalMoney_Admission_If_Revive(GhostCity_Grade, GhostCity_OwnerID, GhostCity_StarCardInstID);
			// The admission is worked out for the hall's current grade, as it would be after the
			// revive.
			Helper_Linker.SetMoney(Linker, "Admission", admission);
		}
	}

	#endregion

	#region Delegates

	public void SetUserChoiceHandler(CallbackUserChoice_ReviveConcertHall handler)
	{
		OnUserChoice_Handler = handler;
	}

	public override void OnBtnClick_Close()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	public void OnBtnClick_Cancle()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO);
	}

	/// <summary>
	/// Only YES is sent; sending the request and closing the window are left to the handler.
	/// </summary>
	public void OnBtnClick_Host()
	{
		OnUserChoice_Handler(common.logic.game.UserSelectionID.YES);
	}

	#endregion

	#region Attach

	private void AttachComponent()
	{
		// Holder paths must match the prefab; a missing child gives null holders.
		Transform starCardHolder		= base.transform.FindChild("Window_Frame/Content_BG/StarCardHolder");
		Transform slotOnAirHolder		= base.transform.FindChild("Window_Frame/Content_BG/OnAir_SlotHolder");
		Transform slotConcertHolder		= base.transform.FindChild("Window_Frame/Content_BG/Concert_SlotHolder");
		Transform slotSMNationHolder	= base.transform.FindChild("Window_Frame/Content_BG/SMNation_SlotHolder");

		// Each component is created under the holder found above.
		StarCard			= UIComponent_StarCard.CreateComponent(starCardHolder);
		BuildSlot_OnAir		= UIComponent_PlayerAction_BuildingSlot.CreateComponent(slotOnAirHolder);
		BuildSlot_Concert	= UIComponent_PlayerAction_BuildingSlot.CreateComponent(slotConcertHolder);
		BuildSlot_SMNation	= UIComponent_PlayerAction_BuildingSlot.CreateComponent(slotSMNationHolder);
	}

	#endregion
}
