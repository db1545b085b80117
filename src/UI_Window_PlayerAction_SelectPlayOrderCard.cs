/*
 * Runs the turn-order card pick: each player takes one of the face-down cards, then the window
 * plays a result animation, moves a top card for the first player and ends the action.
 * SetWindowData sizes the per-card owner list from the player ids, with the local player first.
 * StartAction resets the flags and starts the state machine built in InitWindow. SelectCard and
 * SetTurnOrderResult set IsSelectDone and ResultDone. Update polls these flags through
 * AnimFlowControl to move from the intro through waiting and result to the top-card move, and the
 * top card's move callback enters COMPLETE. A countdown sprite ticks down until every card is
 * taken.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using common.logic.game;
using RenneRa.Window;

public class UI_Window_PlayerAction_SelectPlayOrderCard : UI_Window_PlayerAction
{
    /// <summary>
    /// NONE gets no handlers registered, so the flow only starts once StartAction enters START_ANI.
    /// </summary>
    private enum StateID
    {
        NONE = 0,
        START_ANI,
        WAIT_SELECT_DONE,
        WAIT_RESULT,
        SHOW_RESULT,
        WAIT_MOVE_TOPCARD_COMPLETE,
        COMPLETE,
    }

    /// <summary>
    /// who is the local player's id and CardID the touched card's index.
    /// </summary>
    public delegate void CallbackUserChoice_SelectOrderCard(long who, int CardID);

    public string StartAniName;
    public string LoopAniName;
    public string ResultAniName;
    public Image Img_RemainTime;
    /// <summary>
    /// Seconds left on the countdown; set in StartAction and held at zero once it runs out.
    /// </summary>
    protected float RemainTime = 0f;

    #region Private/Protected_Members
    protected Animation _Anim = null;
    public Image Player_LT = null;
    public Image Player_RT = null;
    public Image Player_LB = null;
    public Image Player_RB = null;
    private UIComponent_PlayerAction_SelectOrderCard_TopCard TopCard = null;
    private List<UIComponent_PlayerAction_SelectOrderCard_OrderCard> OrderCards = new List<UIComponent_PlayerAction_SelectOrderCard_OrderCard>();
    /// <summary>
    /// Indexed by card number: 0 means the card is free, and any other value is the owner's user
    /// id.
    /// </summary>
    private List<long> CardSelectedUser = new List<long>();
    private FlowController_State<StateID> AnimFlowControl = new FlowController_State<StateID>();

    #endregion Private/Protected_Members

    private CallbackUserChoice_SelectOrderCard OnUserChoice_Handler = null;
    /// <summary>
    /// Ensures the local pick is sent at most once per action.
    /// </summary>
    private bool UserSelectCardDone = false;
    private long MyID;
    private bool IsSelectDone = false;
    private bool ResultDone = false;

    /// <summary>
    /// The local player's zero-based turn position; 1000 stays in place until SetTurnOrderResult
    /// finds the local player.
    /// </summary>
    private int ResultOrder = 1000;


    public UI_Window_PlayerAction_SelectPlayOrderCard(WindowID WndID) : base(WndID, false) { }

    // IUI_Base_Window Interface
    protected override void InitWindow()
    {
        // OrderCards must be cached before StartAction calls ReadyAllCard.
        CacheAllOrderCards();

        _Anim = this.GetComponent<Animation>();
        MakeFlowAnimFlowControl();
    }

    // IUI_Window_PlayerAction Interface
    public void SetWindowData(List<long> AllUserIds)
    {
        // AllUserIds : MyID is first;
        MyID = AllUserIds[0];

        CardSelectedUser.Clear();
        for(int i = 0 ; i < AllUserIds.Count; ++i)
        {
            // Every card starts free; a user id of 0 would read as free too, since IsSelectedCard
            // tests for a value above 0.
            CardSelectedUser.Add(0);
        }
    }

    public void SelectCard(long Who, int cardno)
    {
        // Stores the owner and styles the card as mine or another player's; once no entry is 0,
        // the waiting state moves on.
        CardSelectedUser[cardno] = Who;

        // Card Set Sprite By Who!
        OrderCards[cardno].Select(Who == MyID);

        if (AllSelectDone())
        {
            IsSelectDone = true;
        }
    }

    public void SetTurnOrderResult(List<long> SortedUserIdsByTurnOrder)
    {
        // 여기서 플레이어들 순서대로 남은 데이터 가져가고, 나머지는 애니메이션이 끝나면 처리한다.
        for(int i=0; i<SortedUserIdsByTurnOrder.Count; ++i)
        {
            // Finds the card this user picked. If the user picked none, the index is -1 and
            // indexing OrderCards throws.
            int cardIdx = GetCardIdxByUserID(SortedUserIdsByTurnOrder[i]);

            if(i==0)
            {
                MakeTopCard(OrderCards[cardIdx].transform.position, SortedUserIdsByTurnOrder[i]);
            }

            if( SortedUserIdsByTurnOrder[i] == MyID ) 
            {
                // For sorted ids [B, Me, C], ResultOrder becomes 1.
                ResultOrder = i;
            }
        }

        ResultDone = true;
    }

    public void MakeTopCard(Vector3 vStartPos, long top_user_id)
    {
        TopCard = UIComponent_PlayerAction_SelectOrderCard_TopCard.CreateComponent(this.transform);
        TopCard.transform.position = vStartPos;

        // OnComplete_TopCardMove runs when the top card finishes moving, and that enters COMPLETE.
        TopCard.SetTopPlayer(top_user_id, OnComplete_TopCardMove);
    }

    private void OnComplete_TopCardMove()
    {
        AnimFlowControl.ChangeState(StateID.COMPLETE);
    }


    public override void StartAction()
    {
        // The countdown starts one second short of the synced action time.
        RemainTime = GetPlayerActionSyncTime();
        ReadyAllCard();

        ResultDone = false;
        IsSelectDone = false;
        UserSelectCardDone = false;
        ResultOrder = 1000;
        
        // Flags are reset before entering START_ANI so values left from an earlier round cannot
        // skip states.
        AnimFlowControl.ChangeState(StateID.START_ANI);
        base.StartAction();
    }

    private void CacheAllOrderCards()
    {
        for(int i=0 ; i<4; ++i)
        {
            // Looks for Card_01 to Card_04 and skips missing children. With Card_02 missing, for
            // example, Card_03 becomes index 1.
            Transform child = this.transform.FindChild(string.Format("Card_0{0}", i+1));
            if(child != null)
            {
                UIComponent_PlayerAction_SelectOrderCard_OrderCard Card = child.GetComponent<UIComponent_PlayerAction_SelectOrderCard_OrderCard>();
                OrderCards.Add(Card);
            }
        }
    }

    private void ReadyAllCard()
    {
        for(int i=0; i < OrderCards.Count; ++i)
        {
            OrderCards[i].ReadyCard();
            // Each card reports its own list index back through OnCardTouched.
            OrderCards[i].SetSelectHandler(OnCardTouched, i);
        }
    }

    public void SetUserChoiceHandler(CallbackUserChoice_SelectOrderCard OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }

    private void OnCardTouched(int CardID)
    {
        // Touching a card that is already taken does not use up the one send.
        if( !UserSelectCardDone )   // Send Msg 한번만 보냄.
        {
            if( IsSelectedCard(CardID) == false )
            {
                OnUserChoice_Handler(MyID, CardID);

                UserSelectCardDone = true;
            }
        }
    }

    /// <summary>
    /// Returns the first card owned by Who, or -1.
    /// </summary>
    private int GetCardIdxByUserID(long Who)
    {
        for(int i = 0 ; i < CardSelectedUser.Count; ++i)
        {
            if(CardSelectedUser[i] == Who)
            {
                return i;
            }
        }

        return -1;
    }

    private bool IsSelectedCard(int CardID)
    {
        return CardSelectedUser[CardID] > 0;
    }

    private bool AllSelectDone()
    {
        for(int i = 0 ; i < CardSelectedUser.Count; ++i)
        {
            if(CardSelectedUser[i] == 0)
            {
                return false;
            }
        }

        return true;
    }


    #region Private_Fucntion
    /// <summary>
    /// WAIT_MOVE_TOPCARD_COMPLETE has no handlers, so the machine idles there until the top card's
    /// callback changes state.
    /// </summary>
    private void MakeFlowAnimFlowControl()
    {
        AnimFlowControl.AddState( StateID.START_ANI, STATE_STARTANI_OnEnter, STATE_STARTANI_OnUpdate, null);
        AnimFlowControl.AddState( StateID.WAIT_SELECT_DONE, STATE_WAIT_SELECTDONE_OnEnter, STATE_WAIT_SELECTDONE_OnUpdate, null);
        AnimFlowControl.AddState( StateID.WAIT_RESULT, STATE_WAIT_RESULT_OnEnter, STATE_WAIT_RESULT_OnUpdate, null);
        AnimFlowControl.AddState( StateID.SHOW_RESULT, STATE_SHOWRESULT_OnEnter, STATE_SHOWRESULT_OnUpdate, null);
        
        AnimFlowControl.AddState( StateID.WAIT_MOVE_TOPCARD_COMPLETE, null, null, null);

        AnimFlowControl.AddState( StateID.COMPLETE, STATE_COMPLETE_OnEnter, null, null);
    }

    private void STATE_STARTANI_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, StartAniName, WrapMode.Once, 1.0f );
        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_GAMESTEP_SELECT_ORDER_CARD_START, false);
    }

    private void STATE_STARTANI_OnUpdate()
    {
        // Leaves the intro once its clip stops playing.
        if(AnimationUtil.IsPlayingAnimation(_Anim, StartAniName) == false)
        {
            AnimFlowControl.ChangeState(StateID.WAIT_SELECT_DONE);
        }
    }

    private void STATE_WAIT_SELECTDONE_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, LoopAniName, WrapMode.Loop, 1.0f );
    }

    private void STATE_WAIT_SELECTDONE_OnUpdate()
    {
        // The normal path waits for all picks, then waits for the result.
        if( IsSelectDone == true )
        {
            AnimFlowControl.ChangeState(StateID.WAIT_RESULT);
        }
        else if (ResultDone == true)
        {
            // Time Out 등의 모든 정보가 뒤늦게 날라왔을 때.
            AnimFlowControl.ChangeState(StateID.SHOW_RESULT);
        }
    }

    private void STATE_WAIT_RESULT_OnEnter()
    {
        // Starts the loop clip only if it is not already playing, so the looping clip from
        // WAIT_SELECT_DONE keeps running.
        if( !AnimationUtil.IsPlayingAnimation(_Anim, LoopAniName) )
        {
            AnimationUtil.PlayAnimation(_Anim, LoopAniName, WrapMode.Once, 1.0f );
        }
    }

    private void STATE_WAIT_RESULT_OnUpdate()
    {
        if (ResultDone == true)
        {
            AnimFlowControl.ChangeState(StateID.SHOW_RESULT);
        }
    }

    private void STATE_SHOWRESULT_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ResultAniName, WrapMode.Once, 1.0f );
    }

    private void STATE_SHOWRESULT_OnUpdate()
    {
        if(AnimationUtil.IsPlayingAnimation(_Anim, ResultAniName) == false)
        {
            // From here the flow waits for OnComplete_TopCardMove.
            AnimFlowControl.ChangeState(StateID.WAIT_MOVE_TOPCARD_COMPLETE);
        }
    }

    private void STATE_COMPLETE_OnEnter()
    {
        EndAction();
    }

    protected float GetPlayerActionSyncTime()
    {
        // Subtracts one second from the synced time: 10 s synced shows as 9.
        float time = GameSyncData.GetPlayerActionSyncTime(PlayerActionID.PLAYORDER_CARD_SELECT) - 1.0f;
        return time;
    }

    protected void Update()
    {
        UpdateRemainTime();
        AnimFlowControl.UpdateState();
    }

    private void UpdateRemainTime()
    {
        // The countdown freezes once every card is taken.
        if (IsSelectDone == true)
        {
            return;
        }

        RemainTime -= UnityEngine.Time.deltaTime;
        if (RemainTime <= 0.0f)
        {
            RemainTime = 0.0f;
        }

        if (Img_RemainTime != null)
        {
            // Rounded up and capped at 9 to pick a digit sprite: 3.2 s gives 4, 12 s gives 9, and
            // 0 gives 0.
            int num = Mathf.CeilToInt(RemainTime);
            if (num >= 9)
            {
                num = 9;
            }

            Img_RemainTime.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite> ( ResourceMgr.ResType.UI_ATLAS_INGAME, string.Format( "Ingame_Img_num_{0}", num ) );
        }
    }
    #endregion Private_Fucntion

    public void SayChooseCard()
    {
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_ORDER_SELECT_A_CARD);
    }

    public void SayResult()
    {
        // The voice is offset from SYSTEM_ORDER_1 by ResultOrder, so position 0 plays the
        // first-place line and 2 the third.
        PlaySound_Voice.Play_SystemVoice((PlaySound_Voice.VoiceType)((int)PlaySound_Voice.VoiceType.SYSTEM_ORDER_1 + ResultOrder));
    }
}
