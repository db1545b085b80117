/*
 * Shows one game info entry as a selectable slot. SetWindowDate copies the entry's ID, grade,
 * ReqPoly and StartMoney, along with the user's amount and organizer flag. SetupComponent then
 * draws the grade icon, texts and money, and decides whether the slot is playable. Clicking a
 * playable slot calls the handler from SetButtonHandler with the game info ID, plays a voice line,
 * and blocks the button for half a second through a coroutine, which OnDisable stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using common.dto;
using common.def;

public class UIComponent_RelatedWorldTour_UserGradeSlot : UILinker
{
    [SerializeField]
    private Button SelfButton;

    //-----------------------------------------------------------------
    // Windows Data
    //-----------------------------------------------------------------
    protected int GameInfoID = 0;
    protected long GameInfoReqPoly = 0;
    protected long GameInfoStartMoney = 0;
    protected GDE_UserGrade GameInfoGrade = 0;

    protected long UserPoly = 0;
    protected bool IsPartyOrganizer = false;
    /// <summary>
    /// Null until SetButtonHandler runs, and a click with no handler does nothing.
    /// </summary>
    protected CallbackInt OnSlotSelected = null;

    //-----------------------------------------------------------------
    // Windows Coroutine Data 
    //-----------------------------------------------------------------
    protected Coroutine _Coroutine = null;
    /// <summary>
    /// Both hold the running re-enable coroutine so that OnDisable can stop it.
    /// </summary>
    protected IEnumerator _IEnumerator = null;

    //-----------------------------------------------------------------
    // Unity Method
    //-----------------------------------------------------------------
    void Awake()
    {
        LinkAllComponent();
    }

    // 2016.01.07 Cancel Event가 발생하면 Coroutine도 종료해 준다
    public void OnDisable()
    {
        if (null != _Coroutine)
            StopCoroutine(_Coroutine);
    }

    //-----------------------------------------------------------------
    // Windows Method : Public
    //-----------------------------------------------------------------
    public void SetButtonHandler(CallbackInt handler)
    {
        OnSlotSelected = handler;
    }

    // 윈도우 데이터를 셋업한다.
    public void SetWindowDate(GDS_ClientDefine.GDS_GameInfo gameInfo, long userPoly, bool isPartyOrganizer = true)
    {
        GameInfoID = gameInfo.ID;
        GameInfoGrade = gameInfo.Grade;
        GameInfoReqPoly = gameInfo.ReqPoly;
        GameInfoStartMoney = gameInfo.StartMoney;

        UserPoly = userPoly;
        IsPartyOrganizer = isPartyOrganizer;

        this.SetupComponent();
    }

    //-----------------------------------------------------------------
    // Windows Method : User Grade Slot
    //-----------------------------------------------------------------
    void SetupComponent()
    {
        // Restores interactable if a stopped half-second coroutine left it off.
        if (false == SelfButton.interactable)
            SelfButton.interactable = true;

        // The slot is playable only when the user's amount meets ReqPoly and the user is the
        // organizer. UserPoly 5000 against ReqPoly 5000 is playable, while 4999 is not.
        // isPartyOrganizer defaults to true.
        bool isPlaybalSlot = (UserPoly >= GameInfoReqPoly) && IsPartyOrganizer;

        Sprite userGradeSprite = UIUtility.LoadSprite_UserGrade(GameInfoGrade);
        this.SetSprite("UserGrade_Icon", userGradeSprite);
        this.SetMoney("StartCost_Money", GameInfoStartMoney);
        this.SetMoney("EntryRestrictions_Money", GameInfoReqPoly);
        this.SetText("UserGrade_Text", UIUtility.GetAccount_Grade(GameInfoGrade));

        this.SwitchGameObject("SlotBlackPanel", !isPlaybalSlot);
        // A non-playable slot shows the black panel and disables the whole Button component. That
        // is separate from the interactable flag used for the click cooldown.
        SelfButton.enabled = isPlaybalSlot;
    }

    public void OnBtnClick_Slot()
    {
        if(null != OnSlotSelected)
        {
            OnSlotSelected.Invoke(GameInfoID);
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.LOBBY_START_WORLDTOUR);
            // interactable goes false at once and StartRutine turns it back on after 0.5 s, so
            // clicks in that window are ignored.
            SelfButton.interactable = false;
            _IEnumerator = StartRutine();
            _Coroutine = StartCoroutine(_IEnumerator);
        }
    }

    IEnumerator  StartRutine()
    {
        // WaitForSeconds follows Time.timeScale, so a time scale of 0 keeps the button off.
        yield return new WaitForSeconds(0.5f);
        SelfButton.interactable = true;
    }

    //-----------------------------------------------------------------
    // Create
    //-----------------------------------------------------------------
    public static UIComponent_RelatedWorldTour_UserGradeSlot CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedWorldTour_UserGradeSlot");
        GameObject component = UnityEngine.Object.Instantiate(prefab);
        component.transform.localScale = prefab.transform.localScale;
        component.transform.localPosition = Vector3.zero;
        component.transform.SetParent(parent, false);
        // Returned inactive for the caller to show.
        component.SetActive(false);

        return component.GetComponent<UIComponent_RelatedWorldTour_UserGradeSlot>();
    }
}
