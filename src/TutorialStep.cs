/*
 * Defines the base of the tutorial steps. A step starts with BeginStep, then UpdateStep returns
 * true while it is still running and false once it is done, and EndStep clears the finished flag.
 * The file also holds a step that only waits out a timer.
 */
using UnityEngine;
using System.Collections;


public class TutorialStep
{
    public TutorialStepID StepID;
    protected Coroutine _Coroutine;
    protected IEnumerator _IEnumerator;
    /// <summary>
    /// Set by subclasses when their scripted chain ends; EndStep resets it so the object can run
    /// again.
    /// </summary>
    protected bool IsNextStep = false;
    protected long UpgradeCost = 0;

    /// <summary>
    /// Event codes of the tutor windows (TutorialDefine.AnimationBehavior order) and the page
    /// count of a one-line speech, as some steps name them.
    /// </summary>
    protected enum emAnimationAction { PlayBubble, PlayingBubble, FinishBubble, Finish }
    protected enum emIconState { Speech = 1 }

    public TutorialStep(TutorialStepID Id)
    {
        StepID = Id;
    }

    public virtual void BeginStep() {}

    public virtual bool UpdateStep()
    {
        return false;
    }

    public virtual void EndStep()
    {
        IsNextStep = false;
    }

    public virtual void OnNetEvent_PlayerAction(common.protocol.c2g.rep_player_action data) { }
}

public class TutorialStep_WaitTime : TutorialStep
{
    private float WaitTime;

    public TutorialStep_WaitTime(TutorialStepID StepID, float WaitTime) : base(StepID)
    {
        this.WaitTime = WaitTime;
    }

    public override bool UpdateStep()
    {
        // Counts down by each frame's delta time; the step ends only once the remaining time drops
        // strictly below zero.
        WaitTime -= Time.deltaTime;
        if (WaitTime < 0.0f)
            return false;

        return true;
    }
}
