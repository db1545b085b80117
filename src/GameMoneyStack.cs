/*
 * Animates money moving between players on the game UI. MoveMoney stores the payers and receivers,
 * readies every money sprite and starts a step machine that Update advances once per frame. The
 * steps open the money piles, put the sprites in with a staggered delay, wait for the put
 * animation, take the sprites out toward the receivers, close the piles, pause, and then call the
 * completion callback. Staggered sprite commands wait in a queue that is counted down each frame
 * before the step runs. Each listed player's OnChangeMoney is called when the put and get commands
 * are issued.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using common.logic.game;
using EasyMobile;
using common;
using common.def;

public class GameMoneyStack : MonoBehaviour
{
    protected Transform trParent_MoneyText;
    protected UIComponent_MoneyText MoneyText;
    protected UI_Window_GameOperation_MoveMoney_New Parent;
    /// <summary>
    /// Holds one GameMoney per child of MoneyTie_Stack that yields a component, in child order. Its
    /// index is the MoneyStackID used in commands.
    /// </summary>
    protected List<GameMoney> MoneyStack = new List<GameMoney>();

    const float TOTAL_ANI_TIME_IDLE = 0.0f;

    public enum MoneyAmountType
    {
        VERY_SMALL = 0,
        SMALL,
        NORMAL,
        BIG,
        VERY_BIG,
    };

    /// <summary>
    /// These are the per-sprite staggers, and InitMoneyStacks replaces the 0.1 defaults based on
    /// the sprite count.
    /// </summary>
    float ANI_TIME_PUT = 0.1f;
    float ANI_TIME_GET = 0.1f;

    public MoneyAmountType AmountType;

    enum StackCmdType
    {
        NONE = 0,
        PUT_MONEY,
        GET_MONEY
    };

    class StackCmd
    {
        public StackCmdType Type;
        public int MoneyStackID;
        public float Delay;
        public GameDefine.BoardPosition BPos;
    }
    /// <summary>
    /// Holds commands whose Delay is still positive. UpdateCommand counts each one down and runs it
    /// when it reaches zero.
    /// </summary>
    List<StackCmd> _CmdQueue = new List<StackCmd>();

    protected List<TakeGiveMoneyInfo> MoneyInfo_From = new List<TakeGiveMoneyInfo>();
    protected List<TakeGiveMoneyInfo> MoneyInfo_To = new List<TakeGiveMoneyInfo>();

    enum InternalStep
    {
        NONE = 0,
        READY,
        START_PUTANI,
        WAITDONE_PUTANI,
        IDLE,
        START_GETANI,
        WAITDONE_GETANI,

        IDLELAST,

        COMPLETE,
    }

    /// <summary>
    /// Starts as NONE, so nothing animates until MoveMoney sets READY, and COMPLETE returns it to
    /// NONE.
    /// </summary>
    private InternalStep CurStep;

    float RemainTime_PutAni;
    float RemainTime_IDLE;
    float RemainTime_GetAni;
    float RemainTime_IDLELAST;

    protected WhatMoney MoneyReason;

    protected CallbackEmpty OnComplete;

    void Awake()
    {
        InitMoneyStacks();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateCommand();
        UpdateStep();
    }

    void PutMoney()
    {
        if (MoneyInfo_From.Count == 0)
            return;

        // Add Command
        for (int i = 0; i < MoneyStack.Count; ++i)
        {
            // Payers are assigned to sprites round-robin: with 5 sprites and 2 payers, sprites 0,
            // 2 and 4 use payer 0, and sprites 1 and 3 use payer 1.
            int nIndex = i % MoneyInfo_From.Count;

            StackCmd cmd = new StackCmd();
            cmd.Type = StackCmdType.PUT_MONEY;
            // Sprite i starts ANI_TIME_PUT*i after the first. Sprite 0 has zero delay, so it runs
            // immediately instead of waiting for the next frame.
            cmd.Delay = ANI_TIME_PUT * i;
            cmd.MoneyStackID = i;
            cmd.BPos = GetBoardPos(MoneyInfo_From[nIndex].Who);

            if (cmd.Delay <= 0)
            {
                ProcessCommand(cmd);
            }
            else
                _CmdQueue.Add(cmd);
        }

        // Apply Money
        for (int i = 0; i < MoneyInfo_From.Count; ++i)
        {
            // An ID of 0 gets no balance call, while the animation still runs, because GetBoardPos
            // returns SYSTEM for any ID without a player.
            if (MoneyInfo_From[i].Who == 0)
                continue;

            GamePlayer cGamePlayer = GamePlayerManager.Get().GetPlayer(MoneyInfo_From[i].Who);

            cGamePlayer.OnChangeMoney(cGamePlayer.Money, MoneyInfo_From[i].Money);
        }

        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_MONEY_OUT, false);
    }

    void GetMoney()
    {
        if (MoneyInfo_To.Count == 0)
            return;

        int nCount = 0;

        // Add Command
        for (int i = 0; i < MoneyStack.Count; ++i)
        {
            int nIndex = i % MoneyInfo_To.Count;

            StackCmd cmd = new StackCmd();
            cmd.Type = StackCmdType.GET_MONEY;
            // Delays run in reverse order: with 5 sprites, sprite 4 runs immediately and sprite 0
            // waits 4*ANI_TIME_GET, so the stack empties from the last sprite to the first.
            cmd.Delay = ANI_TIME_GET * (MoneyStack.Count - (i + 1));
            cmd.MoneyStackID = i;
            cmd.BPos = GetBoardPos(MoneyInfo_To[nIndex].Who);

            if (cmd.Delay <= 0)
            {
                ProcessCommand(cmd);
            }

            else
                _CmdQueue.Add(cmd);
            ++nCount;
        }

        // Apply Money
        for (int i = 0; i < MoneyInfo_To.Count; ++i)
        {
            if (MoneyInfo_To[i].Who == 0)
                continue;

            GamePlayer cGamePlayer = GamePlayerManager.Get().GetPlayer(MoneyInfo_To[i].Who);

            cGamePlayer.OnChangeMoney(cGamePlayer.Money, MoneyInfo_To[i].Money);
        }

        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_MONEY_IN, false);
    }

    GameDefine.BoardPosition GetBoardPos(long WhoID)
    {
        GamePlayer cGamePlayer = GamePlayerManager.Get().GetPlayer(WhoID);

        if (cGamePlayer != null)
            return cGamePlayer.BoardPos;

        // SYSTEM is the fallback position for any ID with no matching player.
        return GameDefine.BoardPosition.SYSTEM;
    }

    void InitMoneyStacks()
    {
        Transform trFindMoneyStack = transform.FindChild("MoneyTie_Stack");

        for (int i = 0; i < trFindMoneyStack.childCount; i++)
        {
            Transform trMoneyStack = trFindMoneyStack.GetChild(i);

            Image MoneyImage = trMoneyStack.GetComponent<Image>();

            // The child's own Image is hidden, and the sprite is shown only through its GameMoney
            // component.
            if (MoneyImage != null)
                MoneyImage.enabled = false;

            GameMoney cGameMoney = GameMoney.CreateComponent(trMoneyStack);

            if (cGameMoney != null)
            {
                cGameMoney.SetStackMoneyCount(trFindMoneyStack.childCount);
                MoneyStack.Add(cGameMoney);
            }
        }

        // Spreads 70% of half a second across the stack. With 10 sprites, each stagger is
        // 0.5/10*0.7 = 0.035 s, so the last put starts 0.315 s after the first.
        ANI_TIME_PUT = ANI_TIME_GET = (0.5f / MoneyStack.Count * 0.7f);
    }

    void ReadyAllMoney()
    {
        for (int i = 0; i < MoneyStack.Count; i++)
        {
            MoneyStack[i].ReadyMoney();
        }
    }

    /// <summary>
    /// Plays the animation on the money pile that Parent finds for each payer (bFrom) or each
    /// receiver, and skips players without a pile.
    /// </summary>
    void DoAni_MoneyPile(bool bFrom, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType type)
    {
        if (bFrom)
        {
            for (int i = 0; i < MoneyInfo_From.Count; i++)
            {
                UIComponent_GameOperation_MoveMoneyWindow_MoneyPile cMoneyPile = Parent.GetMoneyPile(MoneyInfo_From[i].Who);
                if (cMoneyPile != null)
                    cMoneyPile.DoAni(type);
            }
        }
        else
        {
            for (int i = 0; i < MoneyInfo_To.Count; i++)
            {
                UIComponent_GameOperation_MoveMoneyWindow_MoneyPile cMoneyPile = Parent.GetMoneyPile(MoneyInfo_To[i].Who);
                if (cMoneyPile != null)
                    cMoneyPile.DoAni(type);
            }
        }
	}

    #region Command関連
    void UpdateCommand()
    {
        // The loop runs backwards so RemoveAt does not shift entries that have not been visited
        // yet.
        for (int i = (_CmdQueue.Count - 1); i >= 0; --i)
        {
            _CmdQueue[i].Delay -= Time.deltaTime;

            if (_CmdQueue[i].Delay <= 0)
            {
                ProcessCommand(_CmdQueue[i]);
                _CmdQueue.RemoveAt(i);
            }
        }
    }

    void ProcessCommand(StackCmd cmd)
    {
        // NONE and any other type do nothing.
        switch (cmd.Type)
        {
            case StackCmdType.PUT_MONEY: ProcessCommand_PutMoney(cmd); break;
            case StackCmdType.GET_MONEY: ProcessCommand_GetMoney(cmd); break;
        }
    }

    void ProcessCommand_PutMoney(StackCmd cmd)
    {
        if (cmd != null)
            MoneyStack[cmd.MoneyStackID].PutMoney(cmd.BPos);
    }
    void ProcessCommand_GetMoney(StackCmd cmd)
    {
        if (cmd != null)
            MoneyStack[cmd.MoneyStackID].GetMoney(cmd.BPos);
    }
    #endregion

    #region Step関連
    void UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.READY: UpdateStep_READY(); break;
            case InternalStep.START_PUTANI: UpdateStep_START_PUTANI(); break;
            case InternalStep.WAITDONE_PUTANI: UpdateStep_WAITDONE_PUTANI(); break;
            case InternalStep.IDLE: UpdateStep_IDLE(); break;
            case InternalStep.START_GETANI: UpdateStep_START_GETANI(); break;
            case InternalStep.WAITDONE_GETANI: UpdateStep_WAITDONE_GETANI(); break;
            case InternalStep.IDLELAST: UpdateStep_IDLELAST(); break;

            // The callback and the step are cleared before the call, so it runs once per MoveMoney
            // call and a MoveMoney started from it keeps its own callback and step.
            case InternalStep.COMPLETE:
                CallbackEmpty Callback = OnComplete;
                OnComplete = null;
                CurStep = InternalStep.NONE;
                if (Callback != null)
                    Callback();
                break;
        }
    }

    void UpdateStep_READY()
    {
		DoAni_MoneyPile (true, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.OPEN);
		DoAni_MoneyPile (false, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.OPEN);

        CurStep = InternalStep.START_PUTANI;
    }

    void UpdateStep_START_PUTANI()
    {
        long totalPutMoney = 0;

        for (int i = 0; i < MoneyInfo_From.Count; ++i)
        {
            totalPutMoney += MoneyInfo_From[i].Amount;
        }

        PutMoney();

        DoAni_MoneyPile(true, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.PING);

        // This wait covers the stagger across all sprites, and the put animation length is waited
        // afterwards in IDLE.
        RemainTime_PutAni = ANI_TIME_PUT * MoneyStack.Count;

        CurStep = InternalStep.WAITDONE_PUTANI;
    }

    void UpdateStep_WAITDONE_PUTANI()
    {
        RemainTime_PutAni -= Time.deltaTime;

        if (RemainTime_PutAni <= 0)
        {
            DoAni_MoneyPile(true, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.STOP_PING);

            // Indexing MoneyStack[0] requires at least one sprite, and sprite 0's put length is
            // used for the whole stack.
            RemainTime_IDLE = MoneyStack[0].GetAniLength_Put();

            CurStep = InternalStep.IDLE;
        }
    }

    void UpdateStep_IDLE()
    {
        RemainTime_IDLE -= Time.deltaTime;

        if (RemainTime_IDLE <= 0)
        {
            CurStep = InternalStep.START_GETANI;
        }
    }

    void UpdateStep_START_GETANI()
    {
        GetMoney();

        DoAni_MoneyPile(false, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.PING);

        // The stagger and one get animation are waited in a single step: with 10 sprites at 0.035
        // s and a 0.4 s animation, the wait is 0.35 + 0.4 = 0.75 s.
        RemainTime_GetAni = ANI_TIME_GET * MoneyStack.Count + (MoneyStack[0].GetAniLength_Get());

        CurStep = InternalStep.WAITDONE_GETANI;
    }

    void UpdateStep_WAITDONE_GETANI()
    {
        RemainTime_GetAni -= Time.deltaTime;

        if (RemainTime_GetAni <= 0)
        {
            DoAni_MoneyPile(true, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.CLOSE_ANI);
            DoAni_MoneyPile(false, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.CLOSE_ANI);

            // Adds a fixed half-second pause after the close animations, before the callback runs.
            RemainTime_IDLELAST = 0.5f;

            CurStep = InternalStep.IDLELAST;
        }
    }

    void UpdateStep_IDLELAST()
    {
        RemainTime_IDLELAST -= Time.deltaTime;

        if (RemainTime_IDLELAST <= 0)
        {
            CurStep = InternalStep.COMPLETE;
        }
    }
    #endregion

    public void MoveMoney(GameOperationID OptID, CallbackEmpty OnComplete, Transform trParentMoneyText, UIComponent_MoneyText MoneyText, UI_Window_GameOperation_MoveMoney_New Parent, List<TakeGiveMoneyInfo> From, List<TakeGiveMoneyInfo> To)
    {
        // The lists are copied so the caller can reuse From and To after this call.
        MoneyInfo_From.Clear();
        MoneyInfo_To.Clear();

        MoneyInfo_From.AddRange(From);
        MoneyInfo_To.AddRange(To);

        // DoAni_MoneyPile uses Parent to look up each player's money pile.
        this.Parent = Parent;

        ReadyAllMoney();

        // Calling MoveMoney before the previous run completes replaces its callback, so the old
        // callback never runs. Commands already queued from that run still fire.
        this.OnComplete = OnComplete;

        trParent_MoneyText = trParentMoneyText;

        this.MoneyText = MoneyText;

        // Setting READY restarts the sequence from the first step on the next Update.
        CurStep = InternalStep.READY;
    }
}
