/*
 * Runs a two-step concert hall takeover on a nation block: first a star card is picked in one
 * sub-window, then a hall grade in a second. The result goes to the handler set by
 * SetUserChoiceHandler. SetWindowData stores the block and the host options for each card, and
 * StartAction resets the choice and opens the card step. The buttons move between the steps or
 * report a result: YES with the card and grade, or NO with 0 and GDE_CHG_None. Every button path
 * and Escape invoke the handler directly, so it must be set first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using common.logic.game;
using common.util;
using common.dto.game;
using common.factories;
using common.logic;

using UnityEngine.UI;

using RenneRa.Window;

using Singleton.Data;
using Singleton.Component;


public class UI_Window_PlayerAction_TakeOver_ConcertHall : UI_Window_PlayerAction
{
    protected UILinker Linker;

    protected BlockNation NationBolck;

    protected UI_SubWindow_SelectTakeOverStarCard SubWindow_SelectStarCard;
    protected UI_SubWindow_SelectTakeOverConcertHallGrade SubWindow_SelectGrade;

    protected Int64 SelectedStarCardUID;
    protected GDE_ConcertHallGrade SelectedGrade;

    /// <summary>
    /// One host option per eligible star card, copied in SetWindowData and searched by instance ID
    /// in GetHostParam.
    /// </summary>
    protected List<ConcertHallHostParam> ConcertHallTakeOverInfoList = new List<ConcertHallHostParam>();

    public delegate void CallbackUserChoice_TakeOverConcertHall(UserSelectionID selection, Int64 starcardUID, GDE_ConcertHallGrade grade);

    private CallbackUserChoice_TakeOverConcertHall OnUserChoice_Handler;

    // Constructor
    public UI_Window_PlayerAction_TakeOver_ConcertHall() 
        : base(WindowID.PLAYERACTION_TAKEOVER_CONCERTHALL, false) { }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        AttachComponent();

        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        // Adding on show and removing on hide routes Escape here only while the window is open.
        WindowEscapeMgr.Instance.AddEscapeWindow(OnEscape_Cancle);

        base.ShowWindow(isAnimation);
    }

    public override void HideWindow(bool isAnimation)
    {
        WindowEscapeMgr.Instance.RemoveEscapeWindow(OnEscape_Cancle);

        base.HideWindow(isAnimation);
    }

    void OnEscape_Cancle()
    {
        // During the tutorial Escape does nothing; the buttons still report NO.
        if (false == SceneSharedData.Instance.IsTutorial)
        {
            SelectedStarCardUID = 0;
            OnUserChoice_Handler(UserSelectionID.NO, 0, GDE_ConcertHallGrade.GDE_CHG_None);
        }
    }

    public void SetWindowData(BlockNation block, List<ConcertHallHostParam> takeoverInfoList)
    {
        NationBolck = block;

        ConcertHallTakeOverInfoList.Clear();
        ConcertHallTakeOverInfoList.AddRange(takeoverInfoList);

        SetupComponent();
    }

    protected void SetupComponent()
    {
        if (null == NationBolck)
        {
            return;
        }

        GDS_ClientDefine.GDS_Block db = NationBolck.GetDB();

        if (null != db)
        {
            string nationName = UIUtility.GetBlock_Name_LK(db.DisplayName);

            Helper_Linker.SetText(Linker, "NationName", nationName);
        }
    }

    public override void StartAction()
    {
        // Each action starts with no card and no grade chosen, even if the window was used before.
        SelectedStarCardUID = 0;
        SelectedGrade = GDE_ConcertHallGrade.GDE_CHG_None;

        SubWindow_SelectStarCard.SetButtonHandler(OnBtnClick_Cancle, OnBtnClick_Next);
        SubWindow_SelectStarCard.OpenSubWindow();

        // Only the card step is visible when the action starts.
        SubWindow_SelectGrade.CloseSubWindow();

        base.StartAction();
    }

    public void SetUserChoiceHandler(CallbackUserChoice_TakeOverConcertHall OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }

    public override void OnBtnClick_Close()
    {
        SelectedStarCardUID = 0;

        OnUserChoice_Handler(UserSelectionID.NO, 0, GDE_ConcertHallGrade.GDE_CHG_None);
    }





    public void OnBtnClick_Next()
    {
        // Kept so Prev can restore the same card and TakeOver can report it.
        SelectedStarCardUID = SubWindow_SelectStarCard.GetCurrentSelectedCardID();

        SubWindow_SelectStarCard.CloseSubWindow();

        // A card with no matching option makes GetHostParam return null, and that null is passed
        // to the grade step.
        SubWindow_SelectGrade.SetHostInfo(NationBolck.BlockID, GetHostParam(SelectedStarCardUID));
        SubWindow_SelectGrade.SetButtonHandler(OnBtnClick_Prev, OnBtnClick_TakeOver);
        SubWindow_SelectGrade.OpenSubWindow();
    }

    public void OnBtnClick_Cancle()
    {
        SelectedStarCardUID = 0;
        OnUserChoice_Handler(UserSelectionID.NO, 0, GDE_ConcertHallGrade.GDE_CHG_None);
    }

    public void OnBtnClick_Prev()
    {
        SubWindow_SelectGrade.CloseSubWindow();

        // The earlier card is reselected and the handlers set again before the card step reopens.
        SubWindow_SelectStarCard.SetCurrentSelectedCardID(SelectedStarCardUID);
        SubWindow_SelectStarCard.SetButtonHandler(OnBtnClick_Cancle, OnBtnClick_Next);
        SubWindow_SelectStarCard.OpenSubWindow();
    }

    public void OnBtnClick_TakeOver()
    {
        SelectedGrade = SubWindow_SelectGrade.GetSelectedGrade();

        // Reports YES with the card from step one and the grade from step two; this window does
        // not hide itself here.
        OnUserChoice_Handler(UserSelectionID.YES, SelectedStarCardUID, SelectedGrade);
    }


    /// <summary>
    /// Linear search that returns the first option whose StarCardInstID equals the UID, or null if
    /// none does.
    /// </summary>
    ConcertHallHostParam GetHostParam(Int64 starcardUID)
    {
        int count = ConcertHallTakeOverInfoList.Count;
        for (int i = 0; i < count; ++i)
        {
            if (starcardUID == ConcertHallTakeOverInfoList[i].StarCardInstID)
            {
                return ConcertHallTakeOverInfoList[i];
            }
        }

        return null;
    }

    protected void AttachComponent()
    {
        // Both steps are created as children of this window and start closed; StartAction opens
        // the first.
        SubWindow_SelectStarCard = UI_SubWindow_SelectTakeOverStarCard.CreateSubWindow(transform);
        SubWindow_SelectStarCard.CloseSubWindow();

        SubWindow_SelectGrade = UI_SubWindow_SelectTakeOverConcertHallGrade.CreateSubWindow(transform);
        SubWindow_SelectGrade.CloseSubWindow();
    }
}
