/*
 * Drives a player's multi-block move as a state machine that advances once per frame. Begin parses
 * the move, shows the destination cursor and enters BEGIN. Each Update runs one phase handler and
 * returns true until the COMPLETE phase finishes arrival and returns false. Every step passes
 * through StartMoveStep, a movement phase and EndMoveStep. Plain blocks use a short fast hop,
 * blocks with a pass event use an event jump, and the last block uses a hop, an airborne move and
 * a landing timed from the model's animation marks. Subclasses supply the step count, the next
 * block and how the current block advances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using common;
using common.dto.game;
using common.logic.game;
using common.util;

public class ClientGameOpertation_MovePlayerBase : ClientGameOperationBase
{
    enum InteranlPhase
    {
        NONE = 0,
        BEGIN,
        START_NEXT_STEP,
        MOVING_STEP_FAST_LOOP,
        MOVING_STEP_PASSEVENT_HOP,
        MOVING_STEP_PASSEVENT_JUMPMOVE,
        MOVING_STEP_PASSEVENT_LANDING,
        MOVING_STEP_LAST_HOP,
        MOVING_STEP_LAST_JUMPMOVE,
        MOVING_STEP_LAST_LANDING,
        END_STEP,
        COMPLETE
    }

    /// <summary>
    /// Current state; Update dispatches on it, and COMPLETE is checked after the dispatch in the
    /// same call.
    /// </summary>
    InteranlPhase CurPhase = InteranlPhase.NONE;
    protected common.logic.game.WhyMove Why;
    protected GamePlayer Who;
    /// <summary>
    /// Block the move ends on, as parsed from the parameters; it also picks the cursor block.
    /// </summary>
    protected int DestBlockID = Protocol.InvalidObjectID;
    /// <summary>
    /// Set equal to DestBlockID for MOVEPLAYER and MOVEPLAYER_BACK, and set to InvalidObjectID for
    /// MOVEPLAYER_DIRECT; it decides which block gets the cursor and whether the cursor is hidden
    /// at the end.
    /// </summary>
    protected int FinalDestBlockID = Protocol.InvalidObjectID;

    /// <summary>
    /// Total steps computed once at parse time; Update_BEGIN copies it into RemainStep.
    /// </summary>
    int StepNo;                 //요번에 이동해야 할processNO
    /// <summary>
    /// Steps not yet started. It is decremented as each step begins, so 0 during a step marks that
    /// step as the last one.
    /// </summary>
    int RemainStep = 0;         //더이동해야할block

    Vector3 Step_DestPos = Vector3.zero;    //요번에이동해야할block
    UnityEngine.Vector3 StepMovingDir = UnityEngine.Vector3.zero;
    float Step_TotalDistance = 0.0f;
    float Step_MoveSpeed = 0.0f;
    int StepDestBlockID = Protocol.InvalidObjectID;
    /// <summary>
    /// The jump timing values are filled per step from the model. The marks are fractions of the
    /// clip, and the times are seconds derived from those fractions.
    /// </summary>
    float JumpAniTime_Total = 1.0f;
    float JumpAniTime_Hop = 0.0f;
    float JumpAniTime_Landing = 0.0f;
    float JumpAniMark_Hop = 1.0f;
    float JumpAniMark_Landing = 1.0f;
    MovePassEvent PassEvt = null;
    /// <summary>
    /// Pass events parsed for MOVEPLAYER and MOVEPLAYER_BACK, matched to steps by block ID.
    /// </summary>
    List<MovePassEvent> PassEvts = new List<MovePassEvent>();

    private const float StepMovingTime = 0.15f;
    float Debug_StepMoveStartTime = 0;
    /// <summary>
    /// HopTime and LandTime are shared by the last-step and pass-event phases and are zeroed when
    /// each phase finishes, so the next jump starts from 0.
    /// </summary>
    float HopTime = 0.0f;
    float LandTime = 0.0f;
    public ClientGameOpertation_MovePlayerBase(GameOperationID ID) : base(ID)
    {
    }

    /// <summary>
    /// Order matters: ParseParam must fill Who and the block IDs before ShowCursorBlock reads them.
    /// </summary>
    public override void Begin(List<long> Params)
    {
        base.Begin(Params);
        ParseParam(Params);
        ShowCursorBlock();
        CurPhase = InteranlPhase.BEGIN;
    }

    /// <summary>
    /// Returns true while the move is in progress and false once it has finished.
    /// </summary>
    public override bool Update()
    {
        switch (CurPhase)
        {
            case InteranlPhase.BEGIN:
                {
                    Update_BEGIN();
                }
                break;
            case InteranlPhase.START_NEXT_STEP:
                {
                    Update_START_NEXT_STEP();
                }
                break;
            case InteranlPhase.MOVING_STEP_FAST_LOOP:
                {
                    Update_MOVING_STEP_FAST_LOOP();
                }
                break;
            case InteranlPhase.MOVING_STEP_PASSEVENT_HOP:
                {
                    Update_MOVING_STEP_PASSEVENT_HOP();
                }
                break;
            case InteranlPhase.MOVING_STEP_PASSEVENT_JUMPMOVE:
                {
                    Update_MOVING_STEP_PASSEVENT_JUMPMOVE();
                }
                break;
            case InteranlPhase.MOVING_STEP_PASSEVENT_LANDING:
                {
                    Update_MOVING_STEP_PASSEVENT_LANDING();
                }
                break;
            case InteranlPhase.MOVING_STEP_LAST_HOP:
                {
                    Update_MOVING_STEP_LAST_HOP();
                }
                break;
            case InteranlPhase.MOVING_STEP_LAST_JUMPMOVE:
                {
                    Update_MOVING_STEP_LAST_JUMPMOVE();
                }
                break;
            case InteranlPhase.MOVING_STEP_LAST_LANDING:
                {
                    Update_MOVING_STEP_LAST_LANDING();
                }
                break;
            case InteranlPhase.END_STEP:
                {
                    Update_END_STEP();
                }
                break;
        }

        // Arrival is reported once here, matching the single leave report in Update_BEGIN.
        if (CurPhase == InteranlPhase.COMPLETE)
        {
            HideCursorBlock();
            EndZoomCameraMode();

            AbstractGlobalInstance<GameMapManager>.Get().OnPlayerArriveBlock(Who.current_block_id, Who.UserID);
            CheckAndDoSocialAni_Angry();
            // The player is turned to face the block after the landing block; true means that
            // block lies to the left (negative x).
            Vector3 JumpPos = Who.GetCurrentBlock().NextBlock.GetAttachPos(BlockBase.AttachPos.PLAYER).position;
            Who.Model.SetMoveDirection((JumpPos - Who.GetPos()).x < 0 ? true : false);

            Who.SetMovingPlayer(false);
            base.ApplyStatus();
            CurPhase = InteranlPhase.NONE;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears per-move data so the object can run another move.
    /// </summary>
    public override void Reset()
    {
        Who = null;
        StepNo = 0;                 
        RemainStep = 0;

        Step_DestPos = Vector3.zero;
        Step_TotalDistance = 0.0f;
        Step_MoveSpeed = 0.0f;
        StepMovingDir = Vector3.zero;
        PassEvt = null;
        PassEvts.Clear();
    }

    /// <summary>
    /// Only the MOVEPLAYER, MOVEPLAYER_BACK and MOVEPLAYER_DIRECT IDs fill the block IDs; for any
    /// other ID WhoUID stays 0.
    /// </summary>
    private void ParseParam(List<long> Params)
    {
        long WhoUID = 0;
        if (ID == GameOperationID.MOVEPLAYER || ID == GameOperationID.MOVEPLAYER_BACK)
        {
            PassEvts.Clear();
            GameOperationParam.ParseParam_MOVEPLAYER(Params, ref Why, ref WhoUID, ref DestBlockID, ref PassEvts);
            FinalDestBlockID = DestBlockID;
        }
        else if(ID == GameOperationID.MOVEPLAYER_DIRECT)
        {
            GameOperationParam.ParseParam_MOVEPLAYER_DIRECT(Params, ref Why, ref WhoUID, ref DestBlockID);
            FinalDestBlockID = Protocol.InvalidObjectID;
        }

        // Who must be resolved before CalculateMovingSteps, because the subclass counts steps from
        // the player's position.
        Who = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(WhoUID);
        StepNo = CalculateMovingSteps(DestBlockID);
    }

    protected virtual BlockBase GetNextStepBlock()
    {
        return null;
    }

    /// <summary>
    /// The base version returns 0, and with 0 steps Update_BEGIN logs an error and completes at
    /// once.
    /// </summary>
    protected virtual int CalculateMovingSteps(int DestBlockID)
    {
        return 0;
    }

    protected virtual void MovePlayeToNextStep()
    {
    }

    private void ShowCursorBlock()
    {
        // The cursor goes on FinalDestBlockID when it is positive and otherwise falls back to
        // DestBlockID.
        if (FinalDestBlockID > 0)
        {
            AbstractGlobalInstance<GameMapManager>.Get().ShowBlockCursor(FinalDestBlockID);
        }
        else
        {
            AbstractGlobalInstance<GameMapManager>.Get().ShowBlockCursor(DestBlockID);
        }
    }

    private void HideCursorBlock()
    {
        // The cursor is hidden only when there is no final destination or the move ends on that
        // final destination.
        if (FinalDestBlockID == Protocol.InvalidObjectID)
        {
            AbstractGlobalInstance<GameMapManager>.Get().HideBlockCursor();
        }
        else if (FinalDestBlockID == DestBlockID)
        {
            AbstractGlobalInstance<GameMapManager>.Get().HideBlockCursor();
        }
    }

    private void Update_BEGIN()
    {
        // The player leaves the current block only once, here, before the first step starts.
        if (StepNo > 0)
        {
            RemainStep = StepNo;
            StartZoomCameraMode();
            AbstractGlobalInstance<GameMapManager>.Get().OnPlayerLeaveBlock(Who.current_block_id, Who.UserID);
            CurPhase = InteranlPhase.START_NEXT_STEP;
        }
        else
        {
            // A zero or negative step count skips every movement phase, but the COMPLETE handling
            // still runs.
            common.log.error("GamePlayerMoveCommand_Forward.Update_BEGIN -- Check Step!!");
            CurPhase = InteranlPhase.COMPLETE;
        }
    }

    private void Update_START_NEXT_STEP()
    {
        if (RemainStep > 0)
        {
            // 현재 이동하는 Step
            BlockBase NextStepBlock = GetNextStepBlock();
            // Decrementing before the animation calls makes ControlAni_Jump choose the last-jump
            // clip on the final step.
            RemainStep--;

            if (RemainStep == 0)
            {
                // The last step still fires a pass event if one exists for its block, but always
                // uses the landing jump timing.
                PassEvt = GetBlockPassEvent(NextStepBlock.BlockID);
                if (PassEvt != null)
                    ProcessMovePassEvent(PassEvt);
                SetLastJumpAniType(NextStepBlock);

                // Worked example: a clip length of 2.0 s, a hop mark of 0.25 and a landing mark of
                // 0.75 give a hop of 0.5 s, a landing of 0.5 s and an airborne move of 1.0 s.
                JumpAniMark_Hop = Who.Model.GetLandJumpAniMark_StartFlying();
                JumpAniMark_Landing = Who.Model.GetLandJumpAniMark_EndFlying();
                JumpAniTime_Total = Who.Model.GetLandJumpAniLength();
                JumpAniTime_Hop = JumpAniTime_Total * JumpAniMark_Hop;
                JumpAniTime_Landing = JumpAniTime_Total * (1 - JumpAniMark_Landing);
                float MoveTime = JumpAniTime_Total * (JumpAniMark_Landing - JumpAniMark_Hop);
                StartMoveStep(MoveTime, GamePlayerModelBase.MoveStyle.LAST);
                CurPhase = InteranlPhase.MOVING_STEP_LAST_HOP;
            }
            else
            {
                PassEvt = GetBlockPassEvent(NextStepBlock.BlockID);
                if (PassEvt != null)
                {
                    ProcessMovePassEvent(PassEvt);
                    JumpAniMark_Hop = Who.Model.GetEventJumpAniMark_StartFlying();
                    JumpAniMark_Landing = Who.Model.GetEventJumpAniMark_EndFlying();
                    JumpAniTime_Total = Who.Model.GetEventJumpAniLength();
                    JumpAniTime_Hop = JumpAniTime_Total * JumpAniMark_Hop;
                    JumpAniTime_Landing = JumpAniTime_Total * (1 - JumpAniMark_Landing);
                    float MoveTime = JumpAniTime_Total * (JumpAniMark_Landing - JumpAniMark_Hop);
                    StartMoveStep(MoveTime, GamePlayerModelBase.MoveStyle.EVENT);
                    CurPhase = InteranlPhase.MOVING_STEP_PASSEVENT_HOP;
                }
                else
                {
                    // A plain step takes 30% of the normal jump clip, so a 1.0 s clip gives a 0.3
                    // s move.
                    float FastJumpAniTime = Who.Model.GetNormalJumpAniLength();
                    float MoveTime = FastJumpAniTime * 0.3f;
                    StartMoveStep(MoveTime, GamePlayerModelBase.MoveStyle.FAST);
                    CurPhase = InteranlPhase.MOVING_STEP_FAST_LOOP;					
                }
            }
        }
        else
        {
            CurPhase = InteranlPhase.COMPLETE;
        }
    }

    private void Update_MOVING_STEP_FAST_LOOP()
    {
        // The player moves toward the step target at Step_MoveSpeed units per second, scaled by
        // the frame time.
        Vector3 diff = Step_DestPos - Who.GetPos();
        Vector3 pos = Who.GetPos() + diff.normalized * Step_MoveSpeed * Time.deltaTime;
        float distance = diff.magnitude;
        // If the remaining distance is shorter than one frame's travel, the player snaps to the
        // target instead of overshooting. For example, a speed of 20 at 0.016 s per frame covers
        // 0.32 units.
        if (distance >= Step_MoveSpeed * Time.deltaTime)
        {
            // Step is the fraction of the distance still left, so 1 - step is the progress. With
            // 0.5 of 2.0 left, the animation is at 0.75.
            float step = distance / Step_TotalDistance;
            Who.Move(pos);
            ControlAni_Jump(1.0f - step);
        }
        else
        {
            // EndMoveStep runs before GetNextStepBlock, so the current block has already advanced
            // and the lookup returns the following block.
            AbstractGlobalInstance<GameMapManager>.Get().GetBlock(StepDestBlockID).OnPlayerMovePassed();
            EndMoveStep();
            // A following plain step is started in this same call without going through
            // START_NEXT_STEP. It is only chained when at least two steps remain, so the last step
            // always takes the landing path.
            if (RemainStep > 1)
            {
                BlockBase pNextStepBlock = GetNextStepBlock();
                if (GetBlockPassEvent(pNextStepBlock.BlockID) == null)
                {
                    StartMoveStep(Who.Model.GetNormalJumpAniLength() * 0.3f, GamePlayerModelBase.MoveStyle.FAST);
                    RemainStep --;
                    return;
                }
            }

            CurPhase = InteranlPhase.START_NEXT_STEP;
        }
    }

    private void StartMoveStep(float MovingTime, GamePlayerModelBase.MoveStyle move_style)
    {
        // The target position and StepDestBlockID both come from GetNextStepBlock, and the current
        // block has not advanced yet.
        Step_DestPos = GetDestPos();
        StepDestBlockID = GetNextStepBlock().BlockID;

        Step_TotalDistance = Vector3.Distance(Who.GetPos(), Step_DestPos);
        // Speed is distance divided by the step time. For example, 3 units over 0.3 s gives 10
        // units per second.
        Step_MoveSpeed = Step_TotalDistance / MovingTime;

        Who.SetMovingPlayer(true);
        Who.ChangeSortingLayerForMoving();
        StepMovingDir = Step_DestPos - Who.GetPos();
        StepMovingDir.Normalize();
        // True is passed when the target lies to the left (negative x).
        Who.Model.SetMoveDirection((StepMovingDir.x < 0) ? true : false);
        Debug_StepMoveStartTime = Time.realtimeSinceStartup;

        Who.Model.BEGIN_ControlAni_Jump(move_style);
    }

    /// <summary>
    /// The player snaps to the exact target, the clip ends, and the current block advances. Depth
    /// is then set using the updated block ID.
    /// </summary>
    private void EndMoveStep()
    {
        Who.Move(Step_DestPos);
        ControlAni_Jump(1.0f);

        Who.Model.END_ControlAni_Jump();
        MovePlayeToNextStep();
        Who.SetMovingPlayer(false);
        Who.ControlDepthForMoving(Who.current_block_id);
    }

    private void Update_MOVING_STEP_LAST_HOP()
    {
        HopTime += Time.deltaTime;
        // The hop plays in place; the player does not move until the hop mark is reached.
        if (HopTime >= JumpAniTime_Hop)
        {
            HopTime = 0.0f;

            CurPhase = InteranlPhase.MOVING_STEP_LAST_JUMPMOVE;
            ControlAni_Jump(JumpAniMark_Hop);
        }
        else
        {
            // The hop runs from 0 up to JumpAniMark_Hop of the clip as HopTime grows toward Total
            // times the hop mark.
            ControlAni_Jump(HopTime / JumpAniTime_Total);
        }
    }

    private void Update_MOVING_STEP_LAST_JUMPMOVE()
    {
        Vector3 diff = Step_DestPos - Who.GetPos();
        Vector3 pos = Who.GetPos() + diff.normalized * Step_MoveSpeed * Time.deltaTime;
        float distance = diff.magnitude;
        if (distance >= Step_MoveSpeed * Time.deltaTime)
        {
            Who.Move(pos);
            // The airborne move maps distance progress onto the span between the marks. With half
            // the distance done, marks of 0.25 and 0.75 give 0.25 + 0.5 × 0.5 = 0.5.
            float AniMark = (1.0f - distance / Step_TotalDistance) * (JumpAniMark_Landing - JumpAniMark_Hop);
            ControlAni_Jump(JumpAniMark_Hop + AniMark);
        }
        else
        {
            Who.Move(Step_DestPos);
            ControlAni_Jump(JumpAniMark_Landing);
            // The block's pass notice and depth change happen when the player touches down, before
            // the landing animation finishes.
            AbstractGlobalInstance<GameMapManager>.Get().GetBlock(StepDestBlockID).OnPlayerMovePassed();
            Who.ControlDepthForMoving(StepDestBlockID);
            CurPhase = InteranlPhase.MOVING_STEP_LAST_LANDING;
        }
    }


    private void Update_MOVING_STEP_LAST_LANDING()
    {
        // The landing plays after arrival and then hands over to END_STEP, which advances the
        // current block.
        LandTime += Time.deltaTime;
        if (LandTime >= JumpAniTime_Landing)
        {
            LandTime = 0.0f;

            ControlAni_Jump(1.0f);
            CurPhase = InteranlPhase.END_STEP;
        }
        else
        {
            // The landing continues from the landing mark to 1. With a 2.0 s clip, a mark of 0.75
            // and LandTime 0.2, this gives (0.2 + 1.5) / 2 = 0.85.
            ControlAni_Jump((LandTime + JumpAniTime_Total * JumpAniMark_Landing) / JumpAniTime_Total);
        }
    }
    /// <summary>
    /// Same timing as the last-step hop, but bEvent selects the event clip while steps remain.
    /// </summary>
    private void Update_MOVING_STEP_PASSEVENT_HOP()
    {
        HopTime += Time.deltaTime;
        if (HopTime >= JumpAniTime_Hop)
        {
            HopTime = 0.0f;

            CurPhase = InteranlPhase.MOVING_STEP_PASSEVENT_JUMPMOVE;
            ControlAni_Jump(JumpAniMark_Hop, true);
        }
        else
        {
            ControlAni_Jump(HopTime / JumpAniTime_Total, true);
        }
    }

    private void Update_MOVING_STEP_PASSEVENT_JUMPMOVE()
    {
        Vector3 diff = Step_DestPos - Who.GetPos();
        Vector3 pos = Who.GetPos() + diff.normalized * Step_MoveSpeed * Time.deltaTime;
        float distance = diff.magnitude;
        if (distance >= Step_MoveSpeed * Time.deltaTime)
        {
            Who.Move(pos);
            float AniMark = (1.0f - distance / Step_TotalDistance) * (JumpAniMark_Landing - JumpAniMark_Hop);
            ControlAni_Jump(JumpAniMark_Hop + AniMark, true);
        }
        else
        {
            Who.Move(Step_DestPos);
            ControlAni_Jump(JumpAniMark_Landing, true);
            // The pass event is closed when the player touches down on its block, before the
            // landing phase.
            EndMovePassEvent(PassEvt);
            AbstractGlobalInstance<GameMapManager>.Get().GetBlock(StepDestBlockID).OnPlayerMovePassed();
            Who.ControlDepthForMoving(StepDestBlockID);
            CurPhase = InteranlPhase.MOVING_STEP_PASSEVENT_LANDING;
        }
    }

    private void Update_MOVING_STEP_PASSEVENT_LANDING()
    {
        LandTime += Time.deltaTime;
        if (LandTime >= JumpAniTime_Landing)
        {
            LandTime = 0.0f;

            ControlAni_Jump(1.0f, true);
            CurPhase = InteranlPhase.END_STEP;
        }
        else
        {
            ControlAni_Jump((LandTime + JumpAniTime_Total * JumpAniMark_Landing) / JumpAniTime_Total, true);
        }
    }

    /// <summary>
    /// The clip is chosen by step position. When no steps remain the last-jump clip is used;
    /// otherwise bEvent chooses between the event clip and the normal clip.
    /// </summary>
    private void ControlAni_Jump(float time, bool bEvent = false)
    {
        if (RemainStep == 0)
        {
            Who.Model.ControlAni_JumpLast(time);
        }
        else
        {
            if (bEvent)
                Who.Model.ControlAni_JumpEvent(time);
            else
                Who.Model.ControlAni_Jump(time);
        }
    }

    /// <summary>
    /// Shared by the last-step and pass-event paths. START_NEXT_STEP then sees RemainStep 0 after
    /// the last step and completes.
    /// </summary>
    private void Update_END_STEP()
    {
        EndMoveStep();
        CurPhase = InteranlPhase.START_NEXT_STEP;
    }

    private Vector3 GetDestPos()
    {
        return GetNextStepBlock().GetAttachPos(BlockBase.AttachPos.PLAYER).position;
    }

    private void StartZoomCameraMode()
    {
    }

    private void EndZoomCameraMode()
    {
    }

    /// <summary>
    /// Linear search; the first event whose BlockID matches wins, and null means the block has no
    /// pass event.
    /// </summary>
    private MovePassEvent GetBlockPassEvent(int blockid)
    {
        for (int i = 0; i < PassEvts.Count; i++)
        {
            if (PassEvts[i].BlockID == blockid)
                return PassEvts[i];
        }
        return null;
    }

    private void ProcessMovePassEvent(MovePassEvent evt)
    {
        switch (evt.EvtType)
        {
            case MovePassEventType.PASS_STARTPOS:
            case MovePassEventType.PASS_ANOTHER_STARTPOS:
                {
                    BlockBase block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(evt.BlockID);
                    // The effect follows the player's world tour count for counts 0, 1 and 2; any
                    // other count uses the generic start-pass effect.
                    if (Who.WorldTourCount == 0)
                            block.CreateEffect("Fx_Block_ImageFont_StartPass_1");
                    else if (Who.WorldTourCount == 1)
                        block.CreateEffect("Fx_Block_ImageFont_StartPass_2");
                    else if (Who.WorldTourCount == 2)
                        block.CreateEffect("Fx_Block_ImageFont_StartPass_3");
                    else
                        block.CreateEffect("Fx_Block_ImageFont_StartPass");

					PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_STARTPOS_WORLDTOUR_COMPLETE);
                }
                break;
            case MovePassEventType.PASS_STARCARD_SKILL_PASS_ENEMY:
            {
                    // The pickpocket effect only appears when the first extra parameter equals
                    // this value; other values show nothing.
                    if (evt.ExtraParams[0] == 20005L)
                    {
                        BlockBase block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(evt.BlockID);
                        block.CreateEffect("Fx_Skill_Block_Pickpocket");
                    }             
                }
                break;
            case MovePassEventType.PASS_STARCARD_SKILL_PASS_SELF:
                break;
            case MovePassEventType.PASS_ITEM_SKILL_PASS_ENEMY:
            {
                    if ((int)evt.ExtraParams[0] == 9)
                    {
                        BlockBase block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(evt.BlockID);
                        // Only this case checks for a missing block before creating the effect.
                        if (null != block)
                            block.CreateEffect("Fx_Skill_Block_Pickpocket");
                    }
            }
                break;
            case MovePassEventType.PASS_ENEMY_BLOCK:
                {
                    BlockBase block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(evt.BlockID);
                    block.CreateEffect("Fx_Skill_Block_PassEnemyBlock", 1.20f);
                }
                break;
            case MovePassEventType.MOVE_STOP:
                {
                    BlockBase block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(evt.BlockID);
                    // Three StopMark values pick their own effect, and any other mark falls
                    // through to the last one.
                    if (block.GetDB().StopMark == "TL")
                    {
                        block.CreateEffect("Fx_Skill_Block_StopMove_L");
                    }
                    else if (block.GetDB().StopMark == "BL")
                    {
                        block.CreateEffect("Fx_Skill_Block_StopMove_L_Over");
                    }
                    else if (block.GetDB().StopMark == "TR")
                    {
                        block.CreateEffect("Fx_Skill_Block_StopMove_R");
                    }
                    else
                    {
                        block.CreateEffect("Fx_Skill_Block_StopMove_R_Over");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Only start-position passes undo anything here, by hiding the player bubble message; other
    /// types do nothing.
    /// </summary>
    private void EndMovePassEvent(MovePassEvent evt)
    {
        switch (evt.EvtType)
        {
            case MovePassEventType.PASS_STARTPOS:
            case MovePassEventType.PASS_ANOTHER_STARTPOS:
                {
                    AbstractGlobalInstance<GameUI>.Get().HideHUD_PlayerBubbleMsg();
                }
                break;
            case MovePassEventType.PASS_STARCARD_SKILL_PASS_ENEMY:
            {
                }
                break;
            case MovePassEventType.PASS_STARCARD_SKILL_PASS_SELF:
                break;
        }
    }

    #region Private
    private void SetLastJumpAniType(BlockBase next_step_block)
    {
        // The flag is cleared first, then set only when the landing block is owned by someone
        // outside Who's team and Who cannot afford that block's admission price.
        Who.Model.SetLandAniType(false);

        if (next_step_block.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
        {
            if (next_step_block.HasOwner())
            {
                bool IsSameTeam = AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(next_step_block.OwnerID, Who.UserID);
                if (!IsSameTeam)
                {
                    AdmissionZeroReason zero_reason = AdmissionZeroReason.None;
                    AdmissionZeroExtraInfo zero_extra_info = null;
                    long AdmissionPrice = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionPrice(next_step_block.BlockID, Who.UserID, ref zero_reason, ref zero_extra_info);
                    // Strictly less: money equal to the price leaves the normal landing.
                    if (Who.Money < AdmissionPrice)
                    {
                        Who.Model.SetLandAniType(true);
                    }
                }
            }
        }
        else if (next_step_block.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
        {
            if (next_step_block.HasOwner() && next_step_block.OwnerID != Who.UserID)
            {
                bool IsSameTeam = AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(next_step_block.OwnerID, Who.UserID);
                if (!IsSameTeam)
                {
                    AdmissionZeroReason zero_reason = AdmissionZeroReason.None;
                    AdmissionZeroExtraInfo zero_extra_info = null;
                    long AdmissionPrice = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_AdmissionPrice(next_step_block.BlockID, Who.UserID, ref zero_reason, ref zero_extra_info);
                    if (Who.Money < AdmissionPrice)
                    {
                        Who.Model.SetLandAniType(true);
                    }
                }
            }
        }
    }

    private void CheckAndDoSocialAni_Angry()
    {
        // The angry animation plays on arrival at an owned Nation or VacationSpot block of a
        // non-teammate whose admission multiplier is at least 2.
        if (Who.GetCurrentBlock().GetDB().BlockType == GDE_BlockType.GDE_BT_Nation || Who.GetCurrentBlock().GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
        {
            if (Who.GetCurrentBlock().HasOwner() && Who.GetCurrentBlock().OwnerID != Who.UserID)
            {
                if (!AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(Who.GetCurrentBlock().OwnerID, Who.UserID) &&
                     AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_CH_AdmissionMultiplyNum(Who.current_block_id) >= 2)
                {
                    Who.Model.DoSocialAni(GamePlayerModelBase.SocialAniType.Angry);
                }
            }
        }
    }

    private void SayArrived(int BlockID)
    {
        GDS_ClientDefine.GDS_Block NextBlockData = singleton<GameDB>.instance.FindBlock(BlockID);
        // Only a start-position block plays the arrival voice.
        if (NextBlockData.BlockType == GDE_BlockType.GDE_BT_StartPos)
            PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_STARTPOS_ARRIVED);
    }
    #endregion
}
