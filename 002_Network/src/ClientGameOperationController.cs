using System.Collections.Generic;
using UnityEngine;

using common;
using common.logic.game;
using common.dto.game;



/// <summary>
/// Plays server-sent game operations one at a time; an operation that has applied its status but
/// still animates moves to the over-time list so the next one can start.
/// </summary>
public class ClientGameOperationController : AbstractGlobalInstance<ClientGameOperationController>
{
    protected CallbackEmpty OnComplete;
    protected ClientGameOperationBase DoingOperation;
    protected List<ClientGameOperationBase> OverTimeOperations = new List<ClientGameOperationBase>();

    public ClientGameOperationController()
    {
        // One shared handler instance per operation ID; each is reset and reused rather than
        // recreated, so a handler can never run twice at once.
        Dictionary<GameOperationID, ClientGameOperationBase> SetOperations = new Dictionary<GameOperationID, ClientGameOperationBase>();

        SetOperations.Add(GameOperationID.ID.DISPLAY_SYSTEMMSG, new ClientGameOpertation_SystemMessage());
        SetOperations.Add(GameOperationID.ID.PLAYER_TURN_START, new ClientGameOpertation_PlayerTurnStart());
        SetOperations.Add(GameOperationID.ID.ROLL_DICE, new ClientGameOpertation_RollingDice());

        SetOperations.Add(GameOperationID.ID.MOVE_FORWARD, new ClientGameOpertation_MovePlayerForward());
        SetOperations.Add(GameOperationID.ID.MOVE_BACKWARD, new ClientGameOperation_MovePlayerBackward());
        SetOperations.Add(GameOperationID.ID.MOVE_DIRECT, new ClientGameOperation_MovePlayerDirect());
        SetOperations.Add(GameOperationID.ID.MOVE_IMMEDIATELY, new ClientGameOperation_MovePlayerImmediately());
        SetOperations.Add(GameOperationID.ID.SET_WORLDTOUR_COUNT, new ClientGameOperation_SetWorldTourCount());

        SetOperations.Add(GameOperationID.ID.GIVE_MOENY,    new ClientGameOpertation_GiveMoney());
        SetOperations.Add(GameOperationID.ID.TAKE_MONEY,    new ClientGameOpertation_TakeMoney());
        SetOperations.Add(GameOperationID.ID.TAKE_AND_GIVE_MONEY,    new ClientGameOpertation_TakeAndGiveMoney());

        SetOperations.Add(GameOperationID.ID.HOST_CONCERTHALL,  new ClientGameOpertation_HostConcertHall());
        SetOperations.Add(GameOperationID.ID.UPGRADE_CONCERTHALL,  new ClientGameOpertation_UpgradeConcertHall());
        SetOperations.Add(GameOperationID.ID.DOWNGRADE_CONCERTHALL,  new ClientGameOpertation_DownGradeConcertHall());
        SetOperations.Add(GameOperationID.ID.DISPOSAL_CONCERTHALL,  new ClientGameOpertation_DisposalConcertHall());
        SetOperations.Add(GameOperationID.ID.TAKE_OVER_CONCERTHALL, new ClientGameOpertation_TakeOverConcertHall());
        SetOperations.Add(GameOperationID.ID.TRANSTER_CONCERTHALL, new ClientGameOpertation_TransferConcertHall());
        SetOperations.Add(GameOperationID.ID.TRANSFER_RESORT, new ClientGameOpertation_TransferResort());
        SetOperations.Add(GameOperationID.ID.EXCHANGE_CONCERTHALL, new ClientGameOpertation_ExchangeConcertHall());
        SetOperations.Add(GameOperationID.ID.MOVE_CONCERTHALL, new ClientGameOpertation_MoveConcertHall());
        SetOperations.Add(GameOperationID.ID.STEAL_BUFF_CONCERTHALL, new ClientGameOpertation_StealBuffConcertHall());
        SetOperations.Add(GameOperationID.ID.MAKE_GHOSTCITY_GAMESTART, new ClientGameOperation_MakeGhostCity_GameStart());

        SetOperations.Add(GameOperationID.ID.BUILD_RESORT,  new ClientGameOpertation_Build_Resort());
        SetOperations.Add(GameOperationID.ID.DESPOSAL_RESORT, new ClientGameOpertation_Disposal_Resort());
        SetOperations.Add(GameOperationID.ID.UPDATE_RESORT_VISIT_COUNT, new ClientGameOpertation_UpdateResortVisitCount());

        SetOperations.Add(GameOperationID.ID.OPEN_AWARD, new ClientGameOpertation_OpenAward());
        SetOperations.Add(GameOperationID.ID.CANCLE_AWARD, new ClientGameOpertation_CancleAward());

        SetOperations.Add(GameOperationID.ID.REMOVE_STAR_CARD, new ClientGameOpertation_RemoveStarCards());
        SetOperations.Add(GameOperationID.ID.GIVE_STAR_CARD, new ClientGameOpertation_GiveStarCards());
        SetOperations.Add(GameOperationID.ID.MOVE_STAR_CARD, new ClientGameOpertation_MoveStarCards());

        SetOperations.Add(GameOperationID.ID.USE_ACTIVE_SKILL, new ClientGameOpertation_UseActiveSkill());

        SetOperations.Add(GameOperationID.ID.PLAYER_BANKRUPTCY, new ClientGameOpertation_PlayerBankruptcy());

        SetOperations.Add(GameOperationID.ID.DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY, new ClientGameOperation_DispoalAllBlockForBankruptcy());

        SetOperations.Add(GameOperationID.ID.SKILL_MESSAGE, new ClientGameOpertation_SkillMessage());

        SetOperations.Add(GameOperationID.ID.APPLY_BUFF_TO_PLAYER, new ClientGameOpertation_ApplyBuffToPlayer());
        SetOperations.Add(GameOperationID.ID.REMOVE_BUFF_FROM_PLAYER, new ClientGameOpertation_RemoveBuffFromPlayer());
        SetOperations.Add(GameOperationID.ID.REDUCE_BUFF_REMAIN_TURN_FOR_PLAYER, new ClientGameOpertation_ReduceBuffRemainTurn_Player());
        SetOperations.Add(GameOperationID.ID.APPLY_PASSIVE_BUFF_TO_PLAYER, new ClientGameOpertation_ApplyPassiveBuffToPlayer());
        SetOperations.Add(GameOperationID.ID.REMOVE_PASSIVE_BUFF_FROM_PLAYER, new ClientGameOpertation_RemovePassiveBuffFromPlayer());
        SetOperations.Add(GameOperationID.ID.TELEPORT_PLAYER, new ClientGameOperation_TeleportPlayer());
        SetOperations.Add(GameOperationID.ID.TELEPORT_PLAYER_FOR_KNOCKBACK, new ClientGameOpertation_TeleportPlayer_KnockBack());


        SetOperations.Add(GameOperationID.ID.APPLY_BUFF_TO_BLOCK, new ClientGameOpertation_ApplyBuffToBlock());
        SetOperations.Add(GameOperationID.ID.REMOVE_BUFF_FROM_BLOCK, new ClientGameOpertation_RemoveBuffFromBlock());
        SetOperations.Add(GameOperationID.ID.REDUCE_BUFF_REMAIN_TURN_FOR_BLOCK, new ClientGameOpertation_ReduceBuffRemainTurn_Block());
        SetOperations.Add(GameOperationID.ID.APPLY_PASSIVE_BUFF_TO_BLOCK, new ClientGameOpertation_ApplyPassiveBuffToBlock());
        SetOperations.Add(GameOperationID.ID.REMOVE_PASSIVE_BUFF_FROM_BLOCK, new ClientGameOpertation_RemovePassiveBuffFromBlock());
        SetOperations.Add(GameOperationID.ID.NOTIFY_SKILL_EXECUTION, new ClientGameOperation_NotifySkillExecution());
        SetOperations.Add(GameOperationID.ID.NOTIFY_ITEM_SKILL_EXECUTION, new ClientGameOperation_NotifyItemSkillExecution());
        SetOperations.Add(GameOperationID.ID.NOTIFY_SETEFFECT_SKILL_EXECUTION, new ClientGameOperation_NotifySetEffectSkillExecution());
        SetOperations.Add(GameOperationID.ID.NOTIFY_BUFF_EFFECT_FOR_PLAYER, new ClientGameOpertation_NotifyBuffEffect_Player());
        SetOperations.Add(GameOperationID.ID.NOTIFY_BUFF_EFFECT_FOR_BLOCK, new ClientGameOpertation_NotifyBuffEffect_Block());

        SetOperations.Add(GameOperationID.ID.REWARD_STARCARD, new ClientGameOpertation_GetSMCard());
        SetOperations.Add(GameOperationID.ID.USE_STARCARD, new ClientGameOpertation_UseSMCard());
        SetOperations.Add(GameOperationID.ID.STORE_STARCARD, new ClientGameOpertation_StoreSMCard());
        SetOperations.Add(GameOperationID.ID.REMOVE_STARCARD, new ClientGameOpertation_RemoveSMCard());

        SetOperations.Add(GameOperationID.ID.BANK_OPEN_TAXFREECHANGE, new ClientGameOpertation_OpenTaxFreeChance());
        SetOperations.Add(GameOperationID.ID.BANK_CLOSE_TAXFREECHANGE, new ClientGameOpertation_CloseTaxFreeChance());

        SetOperations.Add(GameOperationID.ID.GAME_INFO_MINIGAME, new ClientGameOperation_GAME_INFO_MINIGAME());
        SetOperations.Add(GameOperationID.ID.OPEN_STRT_MINIGMAE, new ClientGameOperation_OPEN_START_MINIGAME());
        SetOperations.Add(GameOperationID.ID.NEXT_START_MINIGAMGE, new ClientGameOperation_NEXT_START_MINIGAME());
        SetOperations.Add(GameOperationID.ID.END_MINIGMAE, new ClientGameOperation_END_MINIGAME());
        SetOperations.Add(GameOperationID.ID.CLOSE_MINIGAME, new ClientGameOperation_CLOSE_MINGAME());

        SetOperations.Add(GameOperationID.ID.OPEN_FESTIVAL, new ClientGameOpertation_OpenFestival());

        SetOperations.Add(GameOperationID.ID.SET_MONOPOLY, new ClientGameOpertation_SetMonopoly());
        SetOperations.Add(GameOperationID.ID.CLEAR_MONOPOLY, new ClientGameOpertation_ClearMonopoly());

        SetOperations.Add(GameOperationID.ID.OPEN_GLOBALTV, new ClientGameOpertation_OpenGlobalTV());
        SetOperations.Add(GameOperationID.ID.CANCLE_GLOBALTV, new ClientGameOpertation_CancleGlobalTV());

        SetOperations.Add(GameOperationID.ID.GAME_RESULT, new ClientGameOpertation_GameResult());

        SetOperations.Add(GameOperationID.ID.FORCE_SYNC, new ClientGameOpertation_ForceSync());

        SetOperations.Add(GameOperationID.ID.SET_TAXBANK_DATA, new ClientGameOpertation_SetTaxBankData());

        SetOperations.Add(GameOperationID.ID.NOTIFY_END_RESORT, new ClientGameOpertation_EndGameWarning_Resort());
        SetOperations.Add(GameOperationID.ID.NOTIFY_END_DOME6, new ClientGameOpertation_EndGameWarning_Dome6());
        SetOperations.Add(GameOperationID.ID.NOTIFY_END_CITYBRAND, new ClientGameOpertation_EndGameWarning_Monopoly());

        SetOperations.Add(GameOperationID.ID.SET_CANCLEAIRPLANE, new ClientGameOpertation_SetCancleAirplane());
        SetOperations.Add(GameOperationID.ID.CLEAR_CANCLEAIRPLANE, new ClientGameOpertation_ClearCancleAirplane());
        _Operations = SetOperations;
    }



    /// <summary>
    /// Over-time operations are ticked before the current one, so an operation handed off this
    /// frame is first updated next frame.
    /// </summary>
    void Update()
    {
        UpdateOverTimeOperations();
        UpdateCurrentDoingOperation();
    }


    protected float LastOptAddTime =0;
    protected GameOperationID LastOptID;
    protected List<GameOperationID> _LastCompleteOpts=new List<GameOperationID>();
    protected List<int> _LastCompleteOpts_SeqID = new List<int>();
    protected Dictionary<GameOperationID, ClientGameOperationBase> _Operations;

    /// <summary>
    /// Matches by kind (ID / 100), not exact ID, and checks both the current and the over-time
    /// operations.
    /// </summary>
    public bool IsOperationDoing(GameOperationID OptID)
    {
        if (DoingOperation != null)
        {
            if (IsSameKindOperation(DoingOperation.ID, OptID) == true)
            {
                return true;
            }
        }

        for (int I = 0; I < OverTimeOperations.Count; ++I)
        {
            if (IsSameKindOperation(OverTimeOperations[I].ID, OptID) == true)
            {
                return true;
            }
        }

        return false;
    }

    bool IsSameKindOperation(GameOperationID OptID_1, GameOperationID OptID_2)
    {
        // Kind is the hundreds band of the ID, e.g. IDs 305 and 342 are both kind 3, while 299 is
        // kind 2.
        int Kind_1 = (int)OptID_1 / 100;
        int Kind_2 = (int)OptID_2 / 100;
        return Kind_1 == Kind_2;
    }

    /// <summary>
    /// True while anything is still animating, including operations whose status has already been
    /// applied.
    /// </summary>
    public bool HasRunningOperations()
    {
        if (DoingOperation != null)
        {
            return true;
        }

        if (OverTimeOperations.Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only one operation may be current; a second call while one runs is logged and dropped, not
    /// queued, and its OnComplete is never called.
    /// </summary>
    public void DoOperation(GameOperationID ID, List<long> Params,CallbackEmpty OnComplete, 
        common.dto.game.game_status check_gs=null, int seqid=0)
    {
        if (DoingOperation == null)
        {
            // Recorded before the operation begins, so the recording keeps server order even if
            // Begin throws.
            GameManager.Get().Recorder.AddGameRecodingData(ID, Params);

            // for replay
            if (GameManager.Get().PlayMode == GameManager.GamePlayMode.REPLAY)
            {
                GameManager.Get().RecordPlayer.IncreaseCurrentFrameNo();
            }

            this.OnComplete = OnComplete;

            // Throws KeyNotFoundException for an ID with no registered handler.
            DoingOperation = _Operations[ID];
            DoingOperation.Begin(Params);
            return;
        }

        common.log.error("ClientGameOperationController.DoOperation -- Exist Doing Operation");
    }

    protected void UpdateOverTimeOperations()
    {
        // Iterates backwards so RemoveAt does not skip the next entry.
        for (int I = OverTimeOperations.Count - 1; I >= 0; --I)
        {
            // Update returning false means the operation's animation has finished.
            if (OverTimeOperations[I].Update() == false)
            {
                // An operation that ends without applying its status leaves local state out of
                // step with the server; this is only logged.
                if (OverTimeOperations[I].IsDoneApplyStatus == false)
                {
                    common.log.error("Ignored ApplyStatus!!! {0}", OverTimeOperations[I].ID);
                }

                OverTimeOperations[I].Reset();
                OverTimeOperations.RemoveAt(I);
            }
        }
    }

    protected void UpdateCurrentDoingOperation()
    {
        if (DoingOperation != null)
        {
            bool bDoing = DoingOperation.Update();
            if (bDoing == false)
            {
                if (DoingOperation.IsDoneApplyStatus == false)
                {
                    common.log.error("Ignored ApplyStatus!!! {0}", DoingOperation.ID);
                }

                // OnComplete runs before the handler is reset, so a callback starting the next
                // operation still finds DoingOperation set and is rejected.
                if (OnComplete != null)
                {
                    OnComplete();
                    _LastCompleteOpts.Add(DoingOperation.ID);
                }
                DoingOperation.Reset();
                DoingOperation.ResetDoingTime();
                DoingOperation = null;
                OnComplete = null;
                return;
            }
            else
            {
                // Once status is applied the caller is released early and the rest of the
                // animation keeps running in the over-time list.
                if (DoingOperation.IsDoneApplyStatus)
                {
                    if (OnComplete != null)
                    {
                        OnComplete();
                        _LastCompleteOpts.Add(DoingOperation.ID);
                    }
                    // Cleared even when null so a later completion cannot fire a stale callback
                    // twice.
                    OnComplete = null;

                    OverTimeOperations.Add(DoingOperation);
                    DoingOperation = null;
                }

                if (DoingOperation != null)
                {
                    DoingOperation.UpdateDoingTime();
                }
            }
        }
        // Trims the recent-completion history; with 7 entries c is 3 and RemoveRange(0, 2) leaves
        // 5, so the list keeps a few more than four.
        if(_LastCompleteOpts.Count>4)
        {
            int c =_LastCompleteOpts.Count-4;
            _LastCompleteOpts.RemoveRange(0, c-1);
        }
    }


    public void GetDebugMsg_OverTimeOperations(ref List<string> MsgLines)
    {
        MsgLines.Clear();
        foreach(ClientGameOperationBase Each in OverTimeOperations)
        {
            MsgLines.Add(string.Format("##### {0}", Each.ID));
        }
    }

    /// <summary>
    /// Creates the controller on its own GameObject only when no instance is registered yet.
    /// </summary>
    public static void CreateInstance()
    {
        if (null == ClientGameOperationController.Get())
        {
            GameObject Controller = new GameObject("__GAME_OPERATION_CONTROLLER");
            Controller.transform.position = Vector3.zero;
            Controller.AddComponent<ClientGameOperationController>();
        }
    }
}
