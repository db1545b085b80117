/*
 * Runs the dice-roll turn action, in which the player either holds and releases a gauge to roll
 * or, when skill blocks were supplied, switches to picking a map block for an active skill. A
 * FlowController_State drives it. StartAction enters READY, which sets up roll mode. Pressing the
 * roll button enters DICE_ROLLING. Releasing it reads the gauge, reports the result and enters
 * COMPLETE, which fades the dice panel and drops to OFF after 0.5 s. The skill button plays a
 * one-shot animation and then enters USE_ACTIVE_SKILL, where touching a block reports that block;
 * cancel or Escape animates back to READY. SetActiveSkillBlockList must run before StartAction,
 * since every skill check reads ActiveSkillBlock.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Singleton.Data;
using RenneRa.Window;
using common.def;

public class UI_Window_PlayerAction_RollDice : UI_Window_PlayerAction
{
    /// <summary>
    /// A roll reports the gauge result with block 0, while a skill pick reports dice 0 with the
    /// touched block ID.
    /// </summary>
    public delegate void CallbackUserChoice_RollDice(int diceNo, int useAciveSkillBlockID);
    /// <summary>
    /// The two loop clips show which face the skill button is on. The two transition clips play
    /// once, and their end is polled to trigger the next state change.
    /// </summary>
    private const string ANI_NAME_SKILL_LOOP = "ActiveSkillButton_Skill_Loop";
    private const string ANI_NAME_CANCEL_LOOP = "ActiveSkillButton_Cancel_Loop";
    private const string ANI_NAME_SKILL_TO_CANCEL = "ActiveSkillButton_Skill_to_Cancel";
    private const string ANI_NAME_CANCEL_TO_SKILL = "ActiveSkillButton_Cancel_to_Skill";

    [SerializeField]
    private Animation _Animation;
    [SerializeField]
    private UIComponent_PlayerAction_RollDiceWindow_Gauge Gauge;
    [SerializeField]
    private UIComponent_CustomButton_CheckPressed RollDiceButton;
    [SerializeField]
    private Transform DiceRoll;
    [SerializeField]
    private Transform GaugePanel;
    [SerializeField]
    private Transform ActiveSkill;
    [SerializeField]
    private Transform ActiveSkillMessage;
    [SerializeField]
    private Text ActiveSkillExpiredTime;

    /// <summary>
    /// A non-empty ActiveSkillBlock is what makes IsActiveSkill true, so this list alone decides
    /// whether any skill UI appears.
    /// </summary>
    protected List<int> ActiveSkillBlock = new List<int>();
    /// <summary>
    /// Filled by the map manager in SetActiveSkillBlockList. Its marks are switched on each time
    /// READY is entered and switched off in EndAction.
    /// </summary>
    protected List<int> StepWarningBlock = new List<int>();
    /// <summary>
    /// Subtracted from the current server time every frame in USE_ACTIVE_SKILL to show the seconds
    /// left.
    /// </summary>
    protected DateTime ExpiredTime;
    /// <summary>
    /// Captured once so the 1.2x enlargement in DICE_ROLLING can be undone by resetting to this
    /// value instead of compounding on each roll.
    /// </summary>
    protected Vector3 GaugePanelOrgScale;

    /// <summary>
    /// NONE is never registered in MakeFlowControl, and OFF has no callbacks, so OFF is the idle
    /// state after COMPLETE.
    /// </summary>
    private enum StateID
    {
        NONE,

        OFF,
        READY,
        DICE_ROLLING,
        USE_ACTIVE_SKILL,
        SKILL_TO_CANCEL,
        CANCEL_TO_SKILL,
        COMPLETE,
    }


    private CallbackUserChoice_RollDice OnUserChoice_Handler;
    private FlowController_State<UI_Window_PlayerAction_RollDice.StateID> FlowControl = new FlowController_State<UI_Window_PlayerAction_RollDice.StateID>();
    /// <summary>
    /// Counts down in COMPLETE from the same 0.5 s used for the fade.
    /// </summary>
    private float WaitTime_Complete;
    /// <summary>
    /// Invoked only in the tutorial, when the skill button is clicked.
    /// </summary>
    protected CallbackEmpty OnEventHandler_UseSkill;

    public UI_Window_PlayerAction_RollDice()
        : base(WindowID.PLAYERACTION_ROLL_DICE, false)
    {

    }

    /// <summary>
    /// Hides the skill button and records the gauge scale before any state can change it.
    /// </summary>
    protected override void InitWindow()
    {
        Helper_UI.SetActive(ActiveSkill, false);
        GaugePanelOrgScale = GaugePanel.localScale;

        MakeFlowControl();
        base.InitWindow();
    }

    private void Update()
    {
        // Escape forces READY, but only outside the tutorial, only when skill blocks exist, and
        // not while the cancel-to-skill clip is already playing, so a second press cannot restart
        // that transition.
        if (false==SingletonData<SceneSharedData>.Instance.IsTutorial && Input.GetKeyDown(KeyCode.Escape) && IsActiveSkill()==true && AnimationUtil.IsPlayingAnimation(_Animation, ANI_NAME_CANCEL_TO_SKILL) == false) {
            FlowControl.ChangeState(StateID.READY);
        }
        // Runs the current state's update callback, which is where the animation states and
        // COMPLETE move themselves on.
        FlowControl.UpdateState();
    }

    /// <summary>
    /// Has no effect without skill blocks, so the button stays hidden there.
    /// </summary>
    public void ActiveSkillButton(bool isActive)
    {
        if (IsActiveSkill() == true)
        {
            Helper_UI.SetActive(ActiveSkill, isActive);
        }
    }

    /// <summary>
    /// Entered through READY, including on return from CANCEL_TO_SKILL, so it undoes all of
    /// SetActiveSkillMode. It shows the dice panel at full alpha, restores the gauge scale and
    /// swaps the skill highlight back to the dice-range highlight.
    /// </summary>
    private void SetDicRollingeMode()
    {
        Gauge.Ready(false);
        DiceRoll.gameObject.SetActive(true);
        DiceRoll.GetComponent<CanvasGroup>().alpha = 1;
        GaugePanel.localScale = GaugePanelOrgScale;

        AbstractGlobalInstance<GameMapManager>.Get().SetActiveSkillHighlight(false, null);
        AbstractGlobalInstance<GameMapManager>.Get().SetDiceRangeHighlight(true);

        if (StepWarningBlock.Count > 0)
        {
            Turn_Toggle_StepWarning(StepWarningBlock, true);
        }

        AbstractGlobalInstance<GameUI>.Get().ShowHUD_DiceStep();

        // With skills available, the skill button is shown and the skill prompt and HUD info are
        // hidden until the player switches modes.
        if (IsActiveSkill() == true) {
            Helper_UI.SetActive(ActiveSkill, true);
            Helper_UI.SetActive(ActiveSkillMessage, false);
            AbstractGlobalInstance<GameUI>.Get().HideHUD_ActiveSkillInfo();
        } else {
            Helper_UI.SetActive(ActiveSkill, false);
            Helper_UI.SetActive(ActiveSkillMessage, false);
        }

        // The press and release handlers are bound again on every READY entry.
        RollDiceButton.SetHandler(new CallbackEmpty(OnPressed_RollButton), new CallbackEmpty(OnReleased_RollButton));

        // In the tutorial with a skill available, the dice panel is hidden, leaving the skill
        // button as the only shown control.
        if (true==SingletonData<SceneSharedData>.Instance.IsTutorial)
        {
            if (IsActiveSkill()==true)
            {
                DiceRoll.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Counterpart of SetDicRollingeMode. The block-touched handler it registers is removed again
    /// in State_UseActiveSkill_OnExit and in EndAction.
    /// </summary>
    private void SetActiveSkillMode()
    {
        DiceRoll.gameObject.SetActive(false);
        Helper_UI.SetActive(ActiveSkillMessage, true);
        AbstractGlobalInstance<GameUI>.Get().HideHUD_DiceStep();
        AbstractGlobalInstance<GameUI>.Get().ShowHUD_ActiveSkillInfo(this.ActiveSkillBlock);
        Turn_Toggle_ActiveSkillEffect(this.ActiveSkillBlock, true);

        AbstractGlobalInstance<GameMapManager>.Get().SetDiceRangeHighlight(false);
        AbstractGlobalInstance<GameMapManager>.Get().SetActiveSkillHighlight(true, ActiveSkillBlock);
        AbstractGlobalInstance<GameMapManager>.Get().SetBlockTochedHandler(new CallbackInt(OnSelectActiveSkillBlock));
    }

    /// <summary>
    /// Replaces both lists. A null argument leaves ActiveSkillBlock empty, so the window behaves as
    /// a plain roll, while step warnings are fetched from the map in either case.
    /// </summary>
    public void SetActiveSkillBlockList(List<int> activeSkillBlockList, DateTime expired_time)
    {
        ActiveSkillBlock.Clear();
        StepWarningBlock.Clear();
        if (null != activeSkillBlockList) {
            ActiveSkillBlock.AddRange(activeSkillBlockList);
        }

        AbstractGlobalInstance<GameMapManager>.Get().GetAllStepWarningBlocks(ref StepWarningBlock);

        this.ExpiredTime = expired_time;
    }

    private void OnSelectActiveSkillBlock(int blockID)
    {
        // A dice value of 0 marks this as a skill pick rather than a roll.
        OnUserChoice_Handler(0, blockID);
    }

    private bool IsActiveSkill()
    {
        return 0 < ActiveSkillBlock.Count;
    }

    /// <summary>
    /// The READY entry, with its mode setup, happens before the base start.
    /// </summary>
    public override void StartAction()
    {
        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.READY);
        base.StartAction();
    }

    /// <summary>
    /// Undoes every mark, handler, highlight and HUD change either mode may have left, then clears
    /// both lists so the next SetActiveSkillBlockList starts from empty. It finally enters COMPLETE
    /// for the fade-out.
    /// </summary>
    public override void EndAction()
    {
        if (StepWarningBlock.Count > 0)
        {
            Turn_Toggle_StepWarning(StepWarningBlock, false);
            StepWarningBlock.Clear();
        }

        if (ActiveSkillBlock.Count > 0) {
            Turn_Toggle_ActiveSkillEffect(this.ActiveSkillBlock, false);
            AbstractGlobalInstance<GameMapManager>.Get().ClearBlockTouchedHandler(new CallbackInt(OnSelectActiveSkillBlock));
            ActiveSkillBlock.Clear();
        }

        AbstractGlobalInstance<GameMapManager>.Get().SetDiceRangeHighlight(false);
        AbstractGlobalInstance<GameMapManager>.Get().SetActiveSkillHighlight(false, null);
        AbstractGlobalInstance<GameUI>.Get().HideHUD_ActiveSkillInfo();
        AbstractGlobalInstance<GameUI>.Get().HideHUD_DiceStep();

        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.COMPLETE);

        base.EndAction();
    }


    /// <summary>
    /// IDs whose block is not a BlockNation are skipped. Shared by entering skill mode and by both
    /// teardown paths.
    /// </summary>
    private void Turn_Toggle_ActiveSkillEffect(List<int> activeSkillBlockList, bool isActive)
    {
        for (int i = 0; i < activeSkillBlockList.Count; i++)
        {
            var Block = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(activeSkillBlockList[i]) as BlockNation;

            if (null != Block)
            {
                if (isActive)
                {
                    Block.SkillMarkEvent_OnBegin_Active();
                }
                else
                {
                    Block.SkillMarkEvent_OnEnd_Active();
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as Turn_Toggle_ActiveSkillEffect, but for the step-warning marks.
    /// </summary>
    private void Turn_Toggle_StepWarning(List<int> SetpWarningBlocks, bool isActive)
    {
        for (int Index = 0; Index < SetpWarningBlocks.Count; Index++)
        {
            var Warningblock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(SetpWarningBlocks[Index]) as BlockNation;

            if (null != Warningblock)
            {
                if (true == isActive)
                {
                    Warningblock.SkillMarkEvent_OnBegin_StepWarning();
                }
                else
                {
                    Warningblock.SkillMarkEvent_OnEnd_StepWarning();
                }
            }
        }
    }

    public void SetUserChoiceHandler(CallbackUserChoice_RollDice OnUserChoice_Handler)
    {
        this.OnUserChoice_Handler = OnUserChoice_Handler;
    }


    public void OnPressed_RollButton() {
        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.DICE_ROLLING);
    }

    public void OnReleased_RollButton()
    {
        // The gauge is read once, at release, and reported before the state changes to COMPLETE.
        int result = Gauge.EndGaugeValue();
        OnUserChoice_Handler(result, 0);

        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.COMPLETE);
    }

    public void OnBtnClick_UseSkill()
    {

        // The tutorial hook fires before the button animation starts.
        if (true==SingletonData<SceneSharedData>.Instance.IsTutorial)
        {
            if (OnEventHandler_UseSkill != null)
            {
                OnEventHandler_UseSkill();
            }
        }

        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.SKILL_TO_CANCEL);
    }

    public void OnBtnClick_CancleSkill()
    {
        FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.CANCEL_TO_SKILL);
    }

    /// <summary>
    /// USE_ACTIVE_SKILL is the only state with an exit callback, which is where its marks and touch
    /// handler are removed whenever the state is left.
    /// </summary>
    private void MakeFlowControl()
    {
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.OFF, null, null, null);
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.READY, new CallbackEmpty(State_Ready_OnEnter), null, null);
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.DICE_ROLLING, new CallbackEmpty(State_DiceRolling_OnEnter), null, null);
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.USE_ACTIVE_SKILL
                             , new CallbackEmpty(State_UseActiveSkill_OnEnter), new CallbackEmpty(State_UseActiveSkill_OnUpdate), new CallbackEmpty(State_UseActiveSkill_OnExit));
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.SKILL_TO_CANCEL, new CallbackEmpty(State_SkillToCancel_OnEnter), new CallbackEmpty(State_SkillToCancel_OnUpdate), null); 
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.CANCEL_TO_SKILL, new CallbackEmpty(State_CancelToSkill_OnEnter), new CallbackEmpty(State_CancelToSkill_OnUpdate), null);
        FlowControl.AddState(UI_Window_PlayerAction_RollDice.StateID.COMPLETE, new CallbackEmpty(State_Complete_OnEnter), new CallbackEmpty(State_Complete_OnUpdate), null);
    }

    private void State_Ready_OnEnter()
    {
        SetDicRollingeMode();

        if (true == IsActiveSkill())
        {
            AnimationUtil.PlayAnimation(_Animation, ANI_NAME_SKILL_LOOP, WrapMode.Loop, 1.0f);
        }
    }

    private void State_DiceRolling_OnEnter() 
    {
        Gauge.StartRolling();
        // Scales from the stored original, so (1,1,1) becomes (1.2,1.2,1.2) however often this
        // runs, and READY restores (1,1,1).
        GaugePanel.localScale = 1.2f * GaugePanelOrgScale;
    }

    private void State_UseActiveSkill_OnEnter()
    {
        SayChooseSkill();
        SetActiveSkillMode();

        if (true == IsActiveSkill())
        {
            AnimationUtil.PlayAnimation(_Animation, ANI_NAME_CANCEL_LOOP, WrapMode.Loop, 1.0f);
        }

    }

    /// <summary>
    /// The tutorial always shows 30. Otherwise the int cast truncates toward zero, so 12.8 s left
    /// shows 12, -0.5 shows 0 and -3.2 shows -3.
    /// </summary>
    private void State_UseActiveSkill_OnUpdate()
    {
        float fSec = 0f;

        if (SingletonData<SceneSharedData>.Instance.IsTutorial)
        {
            fSec = 30f;
        }
        else
        {
            fSec = (float)(this.ExpiredTime - AbstractGlobalInstance<GameManager>.Get().CurrentServerTime).TotalSeconds;
        }
        ActiveSkillExpiredTime.text = string.Format("{0}", (int)fSec);
    }

    /// <summary>
    /// Only the marks and the handler are removed; ActiveSkillBlock is kept so the skill can be
    /// entered again after a cancel.
    /// </summary>
    private void State_UseActiveSkill_OnExit()
    {
        if (ActiveSkillBlock.Count > 0)
        {
            Turn_Toggle_ActiveSkillEffect(this.ActiveSkillBlock, false);
            AbstractGlobalInstance<GameMapManager>.Get().ClearBlockTouchedHandler(new CallbackInt(OnSelectActiveSkillBlock));
        }
    }

    void SayChooseSkill()
    {
        PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.SYSTEM_SKILL_CHOOSE_SKILL);
    }

    private void State_SkillToCancel_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Animation, ANI_NAME_SKILL_TO_CANCEL, WrapMode.Once, 1.0f);
    }

    /// <summary>
    /// Polled every frame; once the one-shot clip stops, the skill-selection state begins.
    /// </summary>
    private void State_SkillToCancel_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(_Animation, ANI_NAME_SKILL_TO_CANCEL))
        {
            FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.USE_ACTIVE_SKILL);
        }
    }

    private void State_CancelToSkill_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Animation, ANI_NAME_CANCEL_TO_SKILL, WrapMode.Once, 1.0f);
    }

    /// <summary>
    /// Polled every frame; once the clip stops, READY re-enters roll mode.
    /// </summary>
    private void State_CancelToSkill_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(_Animation, ANI_NAME_CANCEL_TO_SKILL))
        {
            FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.READY);
        }
    }

    private void State_Complete_OnEnter()
    {
        LeanTween.alphaCanvasGroup(DiceRoll.gameObject, 0f, 0.5f).setEase(LeanTweenType.easeOutQuad);
        // Matches the 0.5 s fade, so OFF is reached about when the panel is invisible.
        WaitTime_Complete = 0.5f;
    }

    private void State_Complete_OnUpdate()
    {
        // At 60 fps deltaTime is about 0.0167, so roughly 30 frames pass before the value goes
        // negative and OFF is entered.
        WaitTime_Complete -= Time.deltaTime;
        if (WaitTime_Complete < 0f)
        {
            FlowControl.ChangeState(UI_Window_PlayerAction_RollDice.StateID.OFF);
        }
    }

    /// <summary>
    /// Replaces any earlier handler; only one is held.
    /// </summary>
    public void OnEventHandler(CallbackEmpty handler)
    {
        OnEventHandler_UseSkill = handler;
    }
}
