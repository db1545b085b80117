/*
 * Plays the money-transfer animation for a game operation and closes the window when it finishes.
 * ParseParamAndStartAni turns the operation's parameter list into source and destination lists and
 * sums the moved total. It then picks a stack from GameMoneyStacks by amount type, shows it, and
 * hands both lists, the text holder and OnAniComplete to that stack. OnAniComplete ends the
 * animation, hides every stack, hides the window and clears the money message shown at start.
 * InitWindow must run first, since it fills the stack and pile dictionaries and links MoneyText,
 * which the start path reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using common.logic.game;

public class UI_Window_GameOperation_MoveMoney_New : UI_Window_GameOperation {
    /// <summary>
    /// Keyed by each stack's AmountType and filled by InitGameMoneyStacks, so only types that have
    /// a child under "GameMoneyStacks" can be looked up.
    /// </summary>
    protected Dictionary<GameMoneyStack.MoneyAmountType, GameMoneyStack> GameMoneyStacks = new Dictionary<GameMoneyStack.MoneyAmountType, GameMoneyStack>();
    /// <summary>
    /// Keyed by board position; GetMoneyPile reaches an entry here from a player ID through that
    /// player's BoardPos.
    /// </summary>
    protected Dictionary<GameDefine.BoardPosition, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile> MoneyPiles = new Dictionary<GameDefine.BoardPosition, UIComponent_GameOperation_MoveMoneyWindow_MoneyPile>();

    /// <summary>
    /// The stack chosen on the latest start; it stays assigned after OnAniComplete hides it.
    /// </summary>
    protected GameMoneyStack CurStack = null;

    /***************************************************************************************************
     * Link Components
     ***************************************************************************************************/
    protected UILinker CompLinker;  // Link을 지원

    public GameObject Go_MoneyTextParent;                               // 돈이 쌓일 위치
    protected UIComponent_MoneyText MoneyText = null;      // 진행중인 돈 표시

    /***************************************************************************************************
     * Variable
     ***************************************************************************************************/
    private WhatMoney MoneyReason; // 움직이는 사유
    private List<TakeGiveMoneyInfo> MoneyInfo_From = new List<TakeGiveMoneyInfo>(); // Source 유저들의 돈 정보
    private List<TakeGiveMoneyInfo> MoneyInfo_To = new List<TakeGiveMoneyInfo>();   // Dest 유저들의 돈 정보

    public UI_Window_GameOperation_MoveMoney_New() : base(RenneRa.Window.WindowID.GAMEOPERATION_MOVE_MONEY)
    {

    }

    protected override void ParseParamAndStartAni( List<long> Params )
    {
        // Both lists are cleared first because the window is reused; without this, the previous
        // operation's entries would be appended to and counted again.
        MoneyInfo_From.Clear();
        MoneyInfo_To.Clear();

        // Only destinations are parsed here, so one synthetic source carrying their total is
        // added; for example, destination amounts 100 and 250 give a single source entry of 350.
        if( (int)OptID == 300 )  // 돈을 받을때
        {
            // 돈 파라미터 및 관련 파라미터 파싱
            GameOperationParam.ParseParam_GIVE_MONEY( Params, ref MoneyReason, ref MoneyInfo_To );

            // 총금액 계산 및 From 정보 생성
            long Amount = 0;
            for( int i = 0; i < MoneyInfo_To.Count; ++i )
                Amount += MoneyInfo_To[i].Amount;
            // The total goes in as the second constructor argument, and the other three are left
            // at zero.
            MoneyInfo_From.Add( new TakeGiveMoneyInfo( 0, Amount, 0, 0 ) );
        }
        else if( (int)OptID == 301 ) // 돈을 지불할때
        {
            // 돈 파라미터 및 관련 파라미터 파싱
            GameOperationParam.ParseParam_TAKE_MONEY( Params, ref MoneyReason, ref MoneyInfo_From );

            // 총금액 계산 및 To 정보 생성
            long Amount = 0;
            for( int i = 0; i < MoneyInfo_From.Count; ++i )
                Amount += MoneyInfo_From[i].Amount;
            // Mirror of the branch above: one synthetic destination holds the sum of all parsed
            // sources.
            MoneyInfo_To.Add( new TakeGiveMoneyInfo( 0, Amount, 0, 0 ) );
        }
        else if( (int)OptID == 302 ) // 돈을 주고 받을때 주의) Pivot Pos의 Player가 보내는 측임.
        {
            // Both lists come from the parameters here, so no synthetic entry is made and the two
            // sides' totals are not compared.
            GameOperationParam.ParseParam_TAKEGIVE_MONEY( Params, ref MoneyReason, ref MoneyInfo_From, ref MoneyInfo_To );
        }

        // 총 이동 금액 구해서 Stack의 Type 결정
        long MoveMoney = 0;
        // The reported total is always the source sum, which for the first branch equals the
        // destination total by construction. If OptID matches none of the three branches, both
        // lists stay empty, the total is 0 and MoneyReason keeps its previous value.
        for( int i = 0; i < MoneyInfo_From.Count; ++i )
            MoveMoney += MoneyInfo_From[i].Amount;
        // GetMoneyType ignores the amount and returns VERY_BIG, so a VERY_BIG stack must be
        // registered or the dictionary lookup in GetStack throws KeyNotFoundException.
        CurStack = GetStack( GetMoneyType( MoveMoney ) );   // 사용할 Stack 할당
        CurStack.gameObject.SetActive( true );      // Stack 보여주기

        // 움직이는 돈 표시 숨김
        Go_MoneyTextParent.SetActive( false );

        // 돈 움직임 시작
        CurStack.MoveMoney( OptID, OnAniComplete, Go_MoneyTextParent.transform, MoneyText, this, MoneyInfo_From, MoneyInfo_To );

        // 정보메세지
        AbstractGlobalInstance<GameUI>.Get().InformationUI_ShowMoneyMessage( MoneyReason, MoveMoney );
    }

    /// <summary>
    /// Completion callback handed to CurStack.MoveMoney. It hides all stacks so the next start
    /// shows only the one it picks, then closes the window and removes the money message shown at
    /// start.
    /// </summary>
    private void OnAniComplete()
    {
        OnEndAnim();

        // 각 컴포넌트에 상태 리셋
        DeactiveAllStack();

        // 창 닫아줌
        AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame( WndID, true );
        AbstractGlobalInstance<GameUI>.Get().InformationUI_HideMoneyMessage();
    }

    /***************************************************************************************************
     * Inner Function
     ***************************************************************************************************/
    // 현재 Stack 돌려주기
    private GameMoneyStack GetStack( GameMoneyStack.MoneyAmountType Type )
    {
        return GameMoneyStacks[Type];
    }

    // 머니 타입 선별 (항상 VERY_BIG 사용)
    private GameMoneyStack.MoneyAmountType GetMoneyType( long Amount )
    {
		return GameMoneyStack.MoneyAmountType.VERY_BIG;
    }


    // 돈 쌓이는 Stack 다 숨기기
    private void DeactiveAllStack()
    {
        foreach( var Each in GameMoneyStacks )
        {
            Each.Value.gameObject.SetActive( false );
        }
    }

    // GameMoneyStack 초기화
    private void InitGameMoneyStacks()
    {
        // Stack들 할당
        Transform GoHolder = transform.FindChild( "GameMoneyStacks" );
        // Only direct children are scanned, in order, and children without a GameMoneyStack are
        // skipped.
        for( int i = 0; i < GoHolder.childCount; ++i )
        {
            GameMoneyStack Stack = GoHolder.GetChild( i ).GetComponent<GameMoneyStack>();
            if( Stack != null )
            {
                AddGameMoneyStack( Stack );
            }
        }
    }

    // GameMoneyStack 추가
    private void AddGameMoneyStack( GameMoneyStack stack )
    {
        // When two children share an AmountType, the first one found is kept and later ones are
        // ignored.
        if( !GameMoneyStacks.ContainsKey( stack.AmountType ) )
            GameMoneyStacks.Add( stack.AmountType, stack );
    }

    /// <summary>
    /// Maps a stack type to a value that shrinks as the type grows: BIG gives 0.08, VERY_BIG gives
    /// 0.06, and any other type gives 0.1.
    /// </summary>
    private float PutGetAniTime( GameMoneyStack.MoneyAmountType amount_type )
    {
        if( amount_type == GameMoneyStack.MoneyAmountType.BIG )
            return 0.08f;
        else if( amount_type == GameMoneyStack.MoneyAmountType.VERY_BIG )
            return 0.06f;
        else
            return 0.1f;
    }

    private void InitMoneyPile()
    {
        Transform GoParent = transform.FindChild( "MoneyPileHolder" );
        for( int i = 0; i < GoParent.childCount; ++i )
        {
            UIComponent_GameOperation_MoveMoneyWindow_MoneyPile Pile = GoParent.GetChild( i ).GetComponent<UIComponent_GameOperation_MoveMoneyWindow_MoneyPile>();
            // As with stacks, the first pile found for a board position wins, and children without
            // the pile component are skipped.
            if( Pile != null && !MoneyPiles.ContainsKey( Pile.BoardPos ) )
            {
                MoneyPiles.Add( Pile.BoardPos, Pile );
            }
        }
    }

    /// <summary>
    /// Returns null when the player ID is unknown; a known player whose BoardPos has no registered
    /// pile makes the indexer throw KeyNotFoundException.
    /// </summary>
    public UIComponent_GameOperation_MoveMoneyWindow_MoneyPile GetMoneyPile( long WhoID )
    {
        GamePlayer Player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer( WhoID );
        if( Player != null )
        {
            return MoneyPiles[Player.BoardPos];
        }
        return null;
    }


    protected override void InitWindow()
    {
        // Stacks are registered and then all hidden so none shows before a start picks one. The
        // linker links its components before MoneyText is looked up through it under "Money", and
        // the base setup runs last.
        InitGameMoneyStacks();  // Stack 초기화
        DeactiveAllStack();

        InitMoneyPile();

        // UI 링크
        CompLinker = GetComponent<UILinker>();
        CompLinker.LinkAllComponent();

        MoneyText = Helper_Linker.GetMoneyText( CompLinker, "Money" );

        base.InitWindow();
    }

    /// <summary>
    /// Plays a system voice only for START_MONEY; every other reason returns without sound.
    /// </summary>
    private void SayMoney( WhatMoney why )
    {
        switch( why )
        {
        case WhatMoney.START_MONEY: // 한바퀴 월급 처리
            PlaySound_Voice.Play_SystemVoice( PlaySound_Voice.VoiceType.SYSTEM_STARTPOS_GET_INCENTIVE );
            return;

        default:
            return;
        }
    }
}
