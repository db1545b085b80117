/*
 * Shows the rewards from a gacha draw. SetData copies the draw results, grows the pool of reward
 * slots to fit and hides them. Init then plays a one-shot intro clip on the window's Animation.
 * Update polls until that clip stops, or the button skips it, then switches to a looping clip and
 * starts a coroutine that fills the slots one by one, slotAniDelayTime apart. The next button
 * press closes this window and asks the manager to hide the gacha window as well. SetData must run
 * before Init, because Init uses the gacha type and the Animation component that SetData stores.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_PopUpWindow_GachaResult : UI_PopUpWindow_Base
{
    public UnityEngine.Transform rewardGroupTrans;
    public GameObject slotPrefab;
    public UIComponent_PopUp_GachaBox gachaBox;

    //--- collections
    private List<Client_GachaData.GachaData> _gachaDataList = new List<Client_GachaData.GachaData>();
    /// <summary>
    /// Slot components persist across draws: they are cleared and hidden but never removed, so a
    /// later draw with fewer entries reuses the first slots and leaves the rest hidden.
    /// </summary>
    private List<UIComponent_PopUp_Gacha_ResultSlot> _rewardSlotUIList = new List<UIComponent_PopUp_Gacha_ResultSlot>();

    //---
    public float slotAniDelayTime = 0.1f;

    //--- Constants Define
    private const string ANI_NAME_GACHA_RESULT = "Gacha_Result";
    private const string ANI_NAME_GACHA_RESULT_LOOP = "Gacha_Result_Loop";

    //---
    private GDE_ShopGachaType _gachaType;
    private Animation _animation;
    /// <summary>
    /// Handle of the running slot coroutine, or null when none runs; Start_AniSlot checks it so
    /// only one reveal sequence runs at a time.
    /// </summary>
    private IEnumerator _processAniSlot = null;
    /// <summary>
    /// True from Init until the intro clip ends or is skipped; Update and OnBtnClick_NextAni use it
    /// to tell the intro phase from the result phase.
    /// </summary>
    private bool _isStartAni = false;

    //===============================================================================
    // Constants
    //===============================================================================

    public UI_PopUpWindow_GachaResult() : base(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA_RESULT)
    {

    }

    //=================================================
    // View
    //=================================================
    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);
        // While the result is up, the gacha window's list and effects are hidden if that window is
        // still shown underneath.
        UI_PopUpWindow_Gacha gacha_window = WindowOutGameManager.Get().GetWindow(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA) as UI_PopUpWindow_Gacha;
        if (null != gacha_window && gacha_window.IsShown)
        {
            gacha_window.HideGachaList();
            gacha_window.HideEffectList();
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        // Stops the slot coroutine and both clips and resets the intro flag, so a later SetData
        // and Init start from a clean state.
        ClearData();
        Stop_AniSlot();
        AnimationUtil.StopAnimation(_animation);
        _animation = null;
        _isStartAni = false;
        WindowOutGameManager.Get().HideWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_GACHA);
        base.HideWindow(isAnimation);
    }

    public void SetData(GDE_ShopGachaType _gacha_type, List<Client_GachaData.GachaData> _list)
    {
        // The previous draw is cleared first; its slot components are kept for reuse.
        ClearData();
        _gachaType = _gacha_type;
        if (null == _animation)
        {
            _animation = GetComponent<Animation>();
        }
        int count = _list.Count;
        for (int i = 0; i < count; ++i)
        {
            AddData(_list[i]);
        }
        // Slots are created before they are hidden, so every slot, new or reused, stays invisible
        // until the coroutine fills it.
        AttachComponent();
        HideSlotList();
    }

    /// <summary>
    /// Adds a fresh copy of the entry rather than the caller's object, filling only the fields its
    /// type uses; an entry whose type matches no case is still added with default data.
    /// </summary>
    private void AddData(Client_GachaData.GachaData _data)
    {
        Client_GachaData.GachaData data = new Client_GachaData.GachaData();
        switch (_data.gachaType)
        {
            case Client_GachaData.GachaType.Gold:
                data.SetData_Gold(_data.prevGold, _data.curGold);
                break;
            case Client_GachaData.GachaType.Dia:
                data.SetData_Dia(_data.prevDia, _data.curDia);
                break;
            case Client_GachaData.GachaType.StarCard:
                data.SetData_Starcard(_data.starcardID, _data.starcardCount, _data.starcardOwnedCount);
                break;
            case Client_GachaData.GachaType.Character:
                data.SetData_Charcter(_data.prevGold, _data.curGold, _data.characterID);
                break;
            case Client_GachaData.GachaType.Dice:
                data.SetData_Dice(_data.prevGold, _data.curGold, _data.diceID);
                break;
            case Client_GachaData.GachaType.Item:
                data.SetData_Item(_data.itemID);
                break;
        }
        _gachaDataList.Add(data);
    }

    //=================================================
    // Data
    //=================================================

    public void Init()
    {
        if (null != gachaBox)
        {
            gachaBox.Init(_gachaType);
        }

        // Rewinds the intro clip before playing it once, so a repeat draw starts from the first
        // frame.
        AnimationUtil.ResetAni(_animation, ANI_NAME_GACHA_RESULT);
        AnimationUtil.PlayAnimation(_animation, ANI_NAME_GACHA_RESULT, WrapMode.Once, 1f);

        _isStartAni = true;
    }

    private void ClearData()
    {
        int count = _rewardSlotUIList.Count;
        for (int i = 0; i < count; i++)
        {
            _rewardSlotUIList[i].Clear();
        }

        count = _gachaDataList.Count;
        for (int i = 0; i < count; i++)
        {
            _gachaDataList[i].Clear();
        }
        _gachaDataList.Clear();
    }

    private void HideSlotList()
    {
        int count = _rewardSlotUIList.Count;
        for (int i = 0; i < count; i++)
        {
            Helper_UI.SetActive(_rewardSlotUIList[i], false);
        }
    }

    private void Update()
    {
        // Polls every frame. Once the intro clip stops playing, the result phase begins;
        // StartNextAni clears the flag, so this fires only once per Init.
        if (_isStartAni && !AnimationUtil.IsPlayingAnimation(_animation, ANI_NAME_GACHA_RESULT))
        {
            StartNextAni();
        }
    }

    private void StartNextAni()
    {
        AnimationUtil.ResetAni(_animation, ANI_NAME_GACHA_RESULT_LOOP);
        AnimationUtil.PlayAnimation(_animation, ANI_NAME_GACHA_RESULT_LOOP, WrapMode.Loop, 1f);

        // Once the flag is cleared, a button press closes the window instead of skipping again.
        _isStartAni = false;
        Start_AniSlot();
    }

    private void Start_AniSlot()
    {
        // Unity cannot start a coroutine on an inactive object, and the null check keeps a second
        // sequence from starting while one is running.
        if (gameObject.activeInHierarchy && _processAniSlot == null)
        {
            _processAniSlot = OnProcess_AniSlot();
            StartCoroutine(_processAniSlot);
        }
    }

    private void Stop_AniSlot()
    {
        if (_processAniSlot != null)
        {
            StopCoroutine(_processAniSlot);
            _processAniSlot = null;
        }
    }

    private IEnumerator OnProcess_AniSlot()
    {
        // One WaitForSeconds is reused for every step. For example, 5 entries with the default 0.1
        // s delay fill slot 0 at once and slot 4 about 0.4 s later.
        WaitForSeconds delay = new WaitForSeconds(slotAniDelayTime);
        int count = _gachaDataList.Count;
        for (int i = 0; i < count; ++i)
        {
            // Entries beyond the slot count are skipped.
            if (i < _rewardSlotUIList.Count)
            {
                _rewardSlotUIList[i].Init(_gachaDataList[i]);
                yield return delay;
            }
        }
        // Clears the handle so a later draw can start a new sequence.
        Stop_AniSlot();
    }

    //=================================================
    // UI Event
    //=================================================

    public void OnBtnClick_NextAni()
    {
        // During the intro, a press skips straight to the looping clip and the slot reveal; after
        // that, a press closes the window.
        if (_isStartAni)
        {
            StartNextAni();
        }
        else
        {
            HideWindow(true);
        }
    }

    //=================================================
    // component
    //=================================================

    private void AttachComponent()
    {
        int dataCount = _gachaDataList.Count;
        int slotCount = _rewardSlotUIList.Count;
        // Only grows the pool. For example, 3 slots and 10 entries create 7 more slots, while 10
        // slots and 3 entries create none.
        if (slotCount < dataCount)
        {
            int createCount = dataCount - slotCount;
            for (int i = 0; i < createCount; ++i)
            {
                _rewardSlotUIList.Add(CreateComponent_ResultSlot(rewardGroupTrans));
            }
        }
    }

    public UIComponent_PopUp_Gacha_ResultSlot CreateComponent_ResultSlot(UnityEngine.Transform parent)
    {
        // Returns null when no prefab is assigned.
        if (null != slotPrefab)
        {
            GameObject gObeject = Instantiate(slotPrefab);
            gObeject.transform.localScale = slotPrefab.transform.localScale;
            gObeject.transform.localPosition = UnityEngine.Vector3.zero;
            // Parenting with worldPositionStays false keeps the scale and the zero local position
            // set just above, now relative to the reward group.
            gObeject.transform.SetParent(parent, false);

            return gObeject.GetComponent<UIComponent_PopUp_Gacha_ResultSlot>();
        }
        return null;
    }
}
