/*
 * Two-step flow for hosting a concert on a nation block. The player first picks a star card and
 * then a hall grade, and each step is a sub-window created hidden at init. StartAction clears both
 * picks and opens the card step. Next stores the card UID and opens the grade step with that
 * card's host parameters. Prev returns to the card step with the same card preselected. Host
 * reports YES with the UID and grade. Cancel and Close report NO with a zero UID and grade, and so
 * does Escape, except during the tutorial, when Escape does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

using common.logic.game;
using RenneRa.Window;
using common.def;

public class UI_Window_PlayerAction_Host_ConcertHall : UI_Window_PlayerAction
{
	public delegate void CallbackUserChoice_HostConcertHall(common.logic.game.UserSelectionID selection, long starcardUID, GDE_ConcertHallGrade starcardGrade);

	public UI_Window_PlayerAction_Host_ConcertHall()
		: base(WindowID.PLAYERACTION_HOST_CONCERTHALL, false)
	{
	}

	protected UILinker Linker;

	protected BlockNation NationBolck;

	protected UI_SubWindow_SelectHostStarCard SubWindow_SelectStarCard;
	protected UI_SubWindow_SelectHostConcertHallGrade SubWindow_SelectGrade;

	/// <summary>
	/// SetWindowData clears this list and refills it with the caller's entries, so the caller's
	/// list object itself is never kept.
	/// </summary>
	protected List<ConcertHallHostParam> ConcertHallHostInfoList = new List<ConcertHallHostParam>();
	protected long SelectedStarCardUID;
	protected GDE_ConcertHallGrade SelectedGrade;

	private CallbackUserChoice_HostConcertHall OnUserChoice_Handler;
	protected CallbackEmpty OnEventHandler_SelectStarCard;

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

	public override void HideWindow(bool isAnimation)
	{
		Singleton.Component.SingletonComponent<WindowEscapeMgr>.Instance.RemoveEscapeWindow(OnEscape_Cancle);
		base.HideWindow(isAnimation);
	}

	void OnEscape_Cancle()
	{
		// During the tutorial, Escape is ignored, so this step cannot be left with the Escape key.
		if (Singleton.Data.SingletonData<SceneSharedData>.Instance.IsTutorial == true)
		{
			return;
		}

		SelectedStarCardUID = 0;
		// The literal 0 converts implicitly to the grade enum, so NO always reports UID 0 and
		// grade 0.
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO, 0L, 0);
	}

	#endregion
	
	public override void StartAction()
	{
		SelectedStarCardUID = 0;
		SelectedGrade = 0;

		// Button handlers are set again each time a step opens, because Prev and Next reuse the
		// same two sub-windows.
		SubWindow_SelectStarCard.SetButtonHandler(OnBtnClick_Cancle, OnBtnClick_Next);
		SubWindow_SelectStarCard.OpenSubWindow();

		SubWindow_SelectGrade.CloseSubWindow();

		base.StartAction();
	}

	#region Setup Opton

	public void SetWindowData(BlockNation block, List<ConcertHallHostParam> hostInfoList)
	{
		NationBolck					= block;

		ConcertHallHostInfoList.Clear();
		ConcertHallHostInfoList.AddRange(hostInfoList);

		SetupComponent();
	}

	private void SetupComponent()
	{
		if (null == NationBolck)
		{
			return;
		}

		GDS_ClientDefine.GDS_Block blockstat = NationBolck.GetDB();
		if (blockstat != null)
		{
			// Land Title
			string landName = UIUtility.GetBlock_Name_LK(blockstat.DisplayName);

			Helper_Linker.SetText(Linker, "NationName", landName);
		}
	}

	#endregion

	#region Delegates

	public void SetUserChoiceHandler(CallbackUserChoice_HostConcertHall OnUserChoice_Handler)
	{
		this.OnUserChoice_Handler = OnUserChoice_Handler;
	}

	public override void OnBtnClick_Close()
	{
		SelectedStarCardUID = 0;
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO, 0L, 0);
	}

	public void OnBtnClick_Next()
	{
		// The tutorial hook runs only in the tutorial and only if a handler was registered through
		// OnEventHandler. It runs before the pick is read.
		if (Singleton.Data.SingletonData<SceneSharedData>.Instance.IsTutorial == true
			&& OnEventHandler_SelectStarCard != null)
		{
			OnEventHandler_SelectStarCard();
		}
		SelectedStarCardUID = SubWindow_SelectStarCard.GetCurrentSelectedCardID();

		SubWindow_SelectStarCard.CloseSubWindow();
		// When the picked UID is not in the host list, GetHostParam logs it and returns null, and
		// that null is what SetHostInfo receives.
		SubWindow_SelectGrade.SetHostInfo(NationBolck.BlockID, GetHostParam(SelectedStarCardUID));
		SubWindow_SelectGrade.SetButtonHandler(OnBtnClick_Prev, OnBtnClick_Host);
		SubWindow_SelectGrade.OpenSubWindow();
	}

	public void OnBtnClick_Cancle()
	{
		SelectedStarCardUID = 0;
		OnUserChoice_Handler(common.logic.game.UserSelectionID.NO, 0L, 0);
	}

	public void OnBtnClick_Prev()
	{
		SubWindow_SelectGrade.CloseSubWindow();
		// Going back keeps the card that was picked before, instead of resetting the selection.
		SubWindow_SelectStarCard.SetCurrentSelectedCardID(SelectedStarCardUID);
		SubWindow_SelectStarCard.SetButtonHandler(OnBtnClick_Cancle, OnBtnClick_Next);
		SubWindow_SelectStarCard.OpenSubWindow();
	}

	public void OnBtnClick_Host()
	{
		// The grade is read only when Host is pressed, so changes made in the grade step before
		// then are not stored anywhere.
		SelectedGrade = SubWindow_SelectGrade.GetSelectedGrade();
		OnUserChoice_Handler(common.logic.game.UserSelectionID.YES, SelectedStarCardUID, SelectedGrade);
	}

	ConcertHallHostParam GetHostParam(long StarCardInstID)
	{
		// This is a linear search, and the first entry with a matching UID wins. On a miss it logs
		// the UID and then every entry, numbered from 1. For example, a three-entry list with no
		// match writes four error lines.
		int StarCardCount = ConcertHallHostInfoList.Count;

		for (int i = 0; i < StarCardCount; ++i)
		{
			if (StarCardInstID == ConcertHallHostInfoList[i].StarCardInstID)
			{
				return ConcertHallHostInfoList[i];
			}
		}

		common.log.error("GetHostParam Error, StarCardID : {0}", StarCardInstID);

		for (int i = 0; i < StarCardCount; ++i)
		{
			common.log.error("ConcertHallHostInfoList{0} StarCardID : {1}", (i + 1), ConcertHallHostInfoList[i].StarCardInstID);
		}

		return null;
	}

	public void OnEventHandler(CallbackEmpty handler)
	{
		OnEventHandler_SelectStarCard = handler;
	}
	#endregion

	#region Attach

	private void AttachComponent()
	{
		SubWindow_SelectStarCard		= UI_SubWindow_SelectHostStarCard.CreateSubWindow(transform);
		SubWindow_SelectStarCard.CloseSubWindow();

		SubWindow_SelectGrade			= UI_SubWindow_SelectHostConcertHallGrade.CreateSubWindow(transform);
		SubWindow_SelectGrade.CloseSubWindow();
	}

	#endregion

}
