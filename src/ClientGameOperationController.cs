/*
 * Runs the client's game operations one at a time, driven by Unity frame updates. The constructor
 * builds one reusable handler per GameOperationID, DoOperation starts the handler for an ID as the
 * single current operation, and Update advances it every frame. An operation that has applied its
 * game status but still reports it is running moves to an overtime list. At that point its
 * completion callback fires, and the current slot opens for the next DoOperation while its
 * remaining animation keeps updating. Handlers are shared instances, so a handler that is started
 * again is first pulled out of the overtime list and reset.
 */
using System.Collections.Generic;
using UnityEngine;

using common;
using common.logic.game;
using common.dto.game;
using common.def;



public class ClientGameOperationController : AbstractGlobalInstance<ClientGameOperationController>
{
    /// <summary>
    /// Callback passed to DoOperation. It is invoked at most once for the current operation and is
    /// cleared after it fires or when the operation ends.
    /// </summary>
    protected CallbackEmpty OnComplete;
    /// <summary>
    /// The single operation whose status has not been applied yet. It is null when the slot is
    /// free, and DoOperation refuses to start another operation while it is set.
    /// </summary>
    protected ClientGameOperationBase DoingOperation;
    /// <summary>
    /// Operations that already applied their status but whose Update still returns true. Each is
    /// updated every frame until Update returns false, then reset and dropped.
    /// </summary>
    protected List<ClientGameOperationBase> OverTimeOperations = new List<ClientGameOperationBase>();

    public ClientGameOperationController()
    {
        // Each ID maps to one handler instance that is reused for every occurrence of that ID.
        // Dictionary.Add throws on a duplicate ID, and the lookup in DoOperation throws for an ID
        // not added here.
        Dictionary<GameOperationID, ClientGameOperationBase> SetOperations = new Dictionary<GameOperationID, ClientGameOperationBase>();

        SetOperations.Add(GameOperationID.SYSTEM_MSG, new ClientGameOpertation_SystemMessage());
        SetOperations.Add(GameOperationID.PLAYER_TURN_START, new ClientGameOpertation_PlayerTurnStart());
        SetOperations.Add(GameOperationID.ROLLING_DICE, new ClientGameOpertation_RollingDice());

        SetOperations.Add(GameOperationID.MOVEPLAYER, new ClientGameOpertation_MovePlayerForward());
        SetOperations.Add(GameOperationID.MOVEPLAYER_BACK, new ClientGameOperation_MovePlayerBackward());
        SetOperations.Add(GameOperationID.MOVEPLAYER_DIRECT, new ClientGameOperation_MovePlayerDirect());
        SetOperations.Add(GameOperationID.MOVEPLAYER_IMMEDIATELY, new ClientGameOperation_MovePlayerImmediately());
        SetOperations.Add(GameOperationID.SET_WORLD_TOUR_COUNT, new ClientGameOperation_SetWorldTourCount());

        SetOperations.Add(GameOperationID.GIVE_MONEY,    new ClientGameOpertation_GiveMoney());
        SetOperations.Add(GameOperationID.TAKE_MONEY,    new ClientGameOpertation_TakeMoney());
        SetOperations.Add(GameOperationID.TAKEGIVE_MONEY,    new ClientGameOpertation_TakeAndGiveMoney());

        SetOperations.Add(GameOperationID.HOST_CONCERTHALL,  new ClientGameOpertation_HostConcertHall());
        SetOperations.Add(GameOperationID.UGRADE_CONCERTHALL,  new ClientGameOpertation_UpgradeConcertHall());
        SetOperations.Add(GameOperationID.DOWNGRADE_CONCERTHALL,  new ClientGameOpertation_DownGradeConcertHall());
        SetOperations.Add(GameOperationID.DISPOSAL_CONCERTHALL,  new ClientGameOpertation_DisposalConcertHall());
        SetOperations.Add(GameOperationID.TAKEOVER_CONCERTHALL, new ClientGameOpertation_TakeOverConcertHall());
        SetOperations.Add(GameOperationID.TRANSFER_CONCERTHALL, new ClientGameOpertation_TransferConcertHall());
        SetOperations.Add(GameOperationID.TRANSFER_RESORT, new ClientGameOpertation_TransferResort());
        SetOperations.Add(GameOperationID.EXCHANGE_CONCERTHALL, new ClientGameOpertation_ExchangeConcertHall());
        SetOperations.Add(GameOperationID.MOVE_CONCERTHALL, new ClientGameOpertation_MoveConcertHall());
        SetOperations.Add(GameOperationID.STEAL_BUFF_CONCERTHALL, new ClientGameOpertation_StealBuffConcertHall());
        SetOperations.Add(GameOperationID.MAKE_GHOSTCITY_FOR_GAMESTART, new ClientGameOperation_MakeGhostCity_GameStart());

        SetOperations.Add(GameOperationID.BUILD_RESORT,  new ClientGameOpertation_Build_Resort());
        SetOperations.Add(GameOperationID.DISPOSAL_RESORT, new ClientGameOpertation_Disposal_Resort());
        SetOperations.Add(GameOperationID.UPDATE_RESORT_VISIT_COUNT, new ClientGameOpertation_UpdateResortVisitCount());

        SetOperations.Add(GameOperationID.OPEN_AWARD, new ClientGameOpertation_OpenAward());
        SetOperations.Add(GameOperationID.CANCLE_AWARD, new ClientGameOpertation_CancleAward());

        SetOperations.Add(GameOperationID.REMOVE_STARCARD, new ClientGameOpertation_RemoveStarCards());
        SetOperations.Add(GameOperationID.GET_STARTCARD, new ClientGameOpertation_GiveStarCards());
        SetOperations.Add(GameOperationID.MOVE_STARCARD, new ClientGameOpertation_MoveStarCards());

        SetOperations.Add(GameOperationID.USE_ACTIVE_SKILL, new ClientGameOpertation_UseActiveSkill());

        SetOperations.Add(GameOperationID.PLAYER_BANKRUPTCY, new ClientGameOpertation_PlayerBankruptcy());

        SetOperations.Add(GameOperationID.DISPOSAL_ALL_BLOCKS_FOR_BANKRUPTCY, new ClientGameOperation_DispoalAllBlockForBankruptcy());

        SetOperations.Add(GameOperationID.SKILL_MSG, new ClientGameOpertation_SkillMessage());

        SetOperations.Add(GameOperationID.APPLY_BUFF_TO_PLAYER, new ClientGameOpertation_ApplyBuffToPlayer());
        SetOperations.Add(GameOperationID.REMOVE_BUFF_FROM_PLAYER, new ClientGameOpertation_RemoveBuffFromPlayer());
        SetOperations.Add(GameOperationID.REDUCE_BUFF_REMAIN_TURN_PLAYER, new ClientGameOpertation_ReduceBuffRemainTurn_Player());
        SetOperations.Add(GameOperationID.APPLY_PASSIVE_BUFF_TO_PLAYER, new ClientGameOpertation_ApplyPassiveBuffToPlayer());
        SetOperations.Add(GameOperationID.REMOVE_PASSIVE_BUFF_FROM_PLAYER, new ClientGameOpertation_RemovePassiveBuffFromPlayer());
        SetOperations.Add(GameOperationID.TELEPORT_PLAYER_SKILL, new ClientGameOperation_TeleportPlayer());
        SetOperations.Add(GameOperationID.TELEPORT_PLAYER_SKILL_KNOCKBACK, new ClientGameOpertation_TeleportPlayer_KnockBack());


        SetOperations.Add(GameOperationID.APPLY_BUFF_TO_BLOCK, new ClientGameOpertation_ApplyBuffToBlock());
        SetOperations.Add(GameOperationID.REMOVE_BUFF_FROM_BLOCK, new ClientGameOpertation_RemoveBuffFromBlock());
        SetOperations.Add(GameOperationID.REDUCE_BUFF_REMAIN_TURN_BLOCK, new ClientGameOpertation_ReduceBuffRemainTurn_Block());
        SetOperations.Add(GameOperationID.APPLY_PASSIVE_BUFF_TO_BLOCK, new ClientGameOpertation_ApplyPassiveBuffToBlock());
        SetOperations.Add(GameOperationID.REMOVE_PASSIVE_BUFF_FROM_BLOCK, new ClientGameOpertation_RemovePassiveBuffFromBlock());
        SetOperations.Add(GameOperationID.NOTIFY_SKILL_EXECUTION, new ClientGameOperation_NotifySkillExecution());
        SetOperations.Add(GameOperationID.NOTIFY_ITEM_SKILL_EXECUTION, new ClientGameOperation_NotifyItemSkillExecution());
        SetOperations.Add(GameOperationID.NOTIFY_SETEFFECT_SKILL_EXECUTION, new ClientGameOperation_NotifySetEffectSkillExecution());
        SetOperations.Add(GameOperationID.NOTIFY_PLAYER_BUFF_EFFECT, new ClientGameOpertation_NotifyBuffEffect_Player());
        SetOperations.Add(GameOperationID.NOTIFY_BLOCK_BUFF_EFFECT, new ClientGameOpertation_NotifyBuffEffect_Block());

        SetOperations.Add(GameOperationID.GET_SMCARD, new ClientGameOpertation_GetSMCard());
        SetOperations.Add(GameOperationID.USE_SMCARD, new ClientGameOpertation_UseSMCard());
        SetOperations.Add(GameOperationID.STORE_SMCARD, new ClientGameOpertation_StoreSMCard());
        SetOperations.Add(GameOperationID.REMOVE_SMCARD, new ClientGameOpertation_RemoveSMCard());

        SetOperations.Add(GameOperationID.OPEN_TAX_FREE_CHANCE, new ClientGameOpertation_OpenTaxFreeChance());
        SetOperations.Add(GameOperationID.CLOSE_TAX_FREE_CHANCE, new ClientGameOpertation_CloseTaxFreeChance());

        SetOperations.Add(GameOperationID.GAME_INFO_MINIGAME, new ClientGameOperation_GAME_INFO_MINIGAME());
        SetOperations.Add(GameOperationID.OPEN_START_MINIGAME, new ClientGameOperation_OPEN_START_MINIGAME());
        SetOperations.Add(GameOperationID.NEXT_START_MINIGAME, new ClientGameOperation_NEXT_START_MINIGAME());
        SetOperations.Add(GameOperationID.END_MINIGAME, new ClientGameOperation_END_MINIGAME());
        SetOperations.Add(GameOperationID.CLOSE_MINGAME, new ClientGameOperation_CLOSE_MINGAME());

        SetOperations.Add(GameOperationID.OPEN_FESTIVAL, new ClientGameOpertation_OpenFestival());

        SetOperations.Add(GameOperationID.SET_MONOPOLY, new ClientGameOpertation_SetMonopoly());
        SetOperations.Add(GameOperationID.CLEAR_MONOPOLY, new ClientGameOpertation_ClearMonopoly());

        SetOperations.Add(GameOperationID.OPEN_GLOBAL_TV, new ClientGameOpertation_OpenGlobalTV());
        SetOperations.Add(GameOperationID.CANCLE_GLOBAL_TV, new ClientGameOpertation_CancleGlobalTV());

        SetOperations.Add(GameOperationID.ENDGAME_RESULT, new ClientGameOpertation_GameResult());

        SetOperations.Add(GameOperationID.FORCE_SYNC, new ClientGameOpertation_ForceSync());

        SetOperations.Add(GameOperationID.SET_TAXBANK_DATA, new ClientGameOpertation_SetTaxBankData());

        SetOperations.Add(GameOperationID.ENDGAME_WARNING_RESORT, new ClientGameOpertation_EndGameWarning_Resort());
        SetOperations.Add(GameOperationID.ENDGAME_WARNING_DOME_6, new ClientGameOpertation_EndGameWarning_Dome6());
        SetOperations.Add(GameOperationID.ENDGAME_WARNING_MONOPOLY_3, new ClientGameOpertation_EndGameWarning_Monopoly());

        SetOperations.Add(GameOperationID.SET_CANCLE_AIRPLANE, new ClientGameOpertation_SetCancleAirplane());
        SetOperations.Add(GameOperationID.CLEAR_CANCLE_AIRPLANE, new ClientGameOpertation_ClearCancleAirplane());
        _Operations = SetOperations;
    }



    /// <summary>
    /// Unity calls this each frame. Overtime operations are advanced before the current one, so an
    /// operation handed to the overtime list in this frame gets its first overtime update in the
    /// next frame.
    /// </summary>
    void Update()
    {
        UpdateOverTimeOperations();
        UpdateCurrentDoingOperation();
    }


    protected float LastOptAddTime =0;
    protected GameOperationID LastOptID;
    /// <summary>
    /// IDs of operations whose completion callback fired, oldest first. The list is trimmed at the
    /// end of UpdateCurrentDoingOperation.
    /// </summary>
    protected List<GameOperationID> _LastCompleteOpts=new List<GameOperationID>();
    protected List<int> _LastCompleteOpts_SeqID = new List<int>();
    protected Dictionary<GameOperationID, ClientGameOperationBase> _Operations;

    /// <summary>
    /// True when the current operation or any overtime operation is of the same kind as OptID. Kind
    /// is compared with IsSameKindOperation, not by exact ID.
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

    /// <summary>
    /// Two IDs are the same kind when their integer values divided by 100 match: 305 and 399 both
    /// give 3, while 299 and 300 give 2 and 3.
    /// </summary>
    bool IsSameKindOperation(GameOperationID OptID_1, GameOperationID OptID_2)
    {
        int Kind_1 = (int)OptID_1 / 100;
        int Kind_2 = (int)OptID_2 / 100;
        return Kind_1 == Kind_2;
    }

    /// <summary>
    /// True while anything still updates, including overtime operations whose status is already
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
    /// Starts the handler for ID only when no operation is current; otherwise it logs an error and
    /// drops the request, so that request's OnComplete never runs. An accepted request is recorded
    /// before the handler starts, and in replay mode the replay frame counter advances once per
    /// accepted operation.
    /// </summary>
    public void DoOperation(GameOperationID ID, List<long> Params,CallbackEmpty OnComplete, 
        common.dto.game.game_status check_gs=null, int seqid=0)
    {
        if (DoingOperation == null)
        {
            GameManager.Get().Recorder.AddGameRecodingData(ID, Params);

            // for replay
            if (GameManager.Get().PlayMode == GameManager.GamePlayMode.REPLAY)
            {
                GameManager.Get().RecordPlayer.IncreaseCurrentFrameNo();
            }

            this.OnComplete = OnComplete;

            // Throws KeyNotFoundException when ID has no handler registered in the constructor.
            DoingOperation = _Operations[ID];
            // The same instance may still be finishing as an overtime operation. It is removed
            // from that list and reset so Begin starts from a clean state and the instance is not
            // updated twice per frame.
            if (OverTimeOperations.Remove(DoingOperation))
            {
                DoingOperation.Reset();
            }
            DoingOperation.Begin(Params);
            return;
        }

        common.log.error("ClientGameOperationController.DoOperation -- Exist Doing Operation");
    }

    /// <summary>
    /// Walks the list backwards so that RemoveAt on a finished entry does not shift an unvisited
    /// entry into the current index and skip it.
    /// </summary>
    protected void UpdateOverTimeOperations()
    {
        for (int I = OverTimeOperations.Count - 1; I >= 0; --I)
        {
            if (OverTimeOperations[I].Update() == false)
            {
                // A finished operation that never completed ApplyStatus is only logged; it is
                // still reset and removed like any other.
                if (OverTimeOperations[I].IsDoneApplyStatus == false)
                {
                    common.log.error("Ignored ApplyStatus!!! {0}", OverTimeOperations[I].ID);
                }

                OverTimeOperations[I].Reset();
                OverTimeOperations.RemoveAt(I);
            }
        }
    }

    /// <summary>
    /// Advances the current operation and decides what happens to it. If Update returns false, the
    /// operation is finished: the callback fires, the operation is reset, and the slot and callback
    /// are cleared. If it is still running but IsDoneApplyStatus is true, the callback fires now
    /// and the operation moves to the overtime list, freeing the slot. Otherwise it stays current
    /// and its doing time grows.
    /// </summary>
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

                // The callback runs while DoingOperation is still set, so a DoOperation call made
                // from inside it is refused with the error log.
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
                if (DoingOperation.IsDoneApplyStatus)
                {
                    if (OnComplete != null)
                    {
                        OnComplete();
                        _LastCompleteOpts.Add(DoingOperation.ID);
                    }
                    OnComplete = null;

                    // From here UpdateOverTimeOperations owns the instance and resets it when its
                    // Update finally returns false.
                    OverTimeOperations.Add(DoingOperation);
                    DoingOperation = null;
                }

                // Null here means the operation was just moved to the overtime list in this call.
                if (DoingOperation != null)
                {
                    DoingOperation.UpdateDoingTime();
                }
            }
        }
        // Runs every frame, even without a current operation. With 6 entries, c is 2 and
        // RemoveRange drops one oldest entry, leaving 5; with 5 entries nothing is dropped. At
        // most one ID is added per call, so the list settles at the five most recent IDs.
        if(_LastCompleteOpts.Count>4)
        {
            int c =_LastCompleteOpts.Count-4;
            _LastCompleteOpts.RemoveRange(0, c-1);
        }
    }


    /// <summary>
    /// Replaces the contents of MsgLines with one line per overtime operation, in list order.
    /// </summary>
    public void GetDebugMsg_OverTimeOperations(ref List<string> MsgLines)
    {
        MsgLines.Clear();
        foreach(ClientGameOperationBase Each in OverTimeOperations)
        {
            MsgLines.Add(string.Format("##### {0}", Each.ID));
        }
    }

    /// <summary>
    /// Adds the controller on a new GameObject only when Get() returns null; when Get() returns an
    /// instance, the call does nothing.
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
