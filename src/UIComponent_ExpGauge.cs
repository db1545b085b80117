/*
 * Shows experience progress within the current level on a slider or fill image, with an optional
 * animated count-up. _ExpTable holds cumulative thresholds, so level n spans from entry n-2 (or 0)
 * up to entry n-1. SetExp jumps straight to a value. SetExpWithAni stores a from/to range and
 * starts a state machine: it waits out the start delay and tweens the gauge toward the target. At
 * each threshold crossed it pauses for a level-up animation, then finally snaps to the target and
 * returns to Ready. Update must keep calling UpdateState for the animation to advance.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using common.def;

public class UIComponent_ExpGauge : MonoBehaviour 
{
    // . ui controls
    public Slider ExpBar;
    public Image ExpBar_Fill;
    public Text ExpText;
    public Animation LevelUpAnimation;
    //
    protected CallbackInt _OnLevelUp; // Reg_OnLevelUP(callback)
    protected float _StartAniDelayTime;

    protected int _FromExp;
    protected int _ToExp;
    protected int _CurLv;
    /// <summary>
    /// Entry i is the cumulative exp at which level i+1 ends. With {100, 250}, exp 120 is level 2
    /// and shows "Exp 20 / 150".
    /// </summary>
    protected List<int> _ExpTable = new List<int>();


    // Flow Sequence
    FlowController_State FlowControl = new FlowController_State();

    // . const
    const float GaugeUpAniTime = 1.0f; // sec
    //
    protected float _CurrentExp { get; private set; }
    /// <summary>
    /// Countdown copy of _StartAniDelayTime, reduced each frame while in StartAni.
    /// </summary>
    private float StartAniDelayTime;
    /// <summary>
    /// Exp per second for the current tween segment, set on entering UpdateGaugeAni.
    /// </summary>
    private float AddExpSpeed;
    /// <summary>
    /// End of the current segment: _ToExp itself, or the current level's cap when _ToExp lies
    /// beyond it.
    /// </summary>
    private int _ToExp_Lv;
    private bool _IsLvUp;
    private float DurationLvUpAni;

    //
    void Awake () 
    {
        MakeFlowContol();
    }

    // Update is called once per frame
    void Update()
    {
        FlowControl.UpdateState(); 
    }

    public void SetExp(int CurExp, List<int> ExpTable)
    {
        // Copies the entries, so later changes to the caller's list don't change the gauge.
        this._ExpTable.Clear();
        this._ExpTable.AddRange(ExpTable);

        SetCurrentExp(CurExp);
    }
    // . external console
    public void SetExpWithAni(int FromExp, int ToExp, List<int> ExpTable, CallbackInt OnLevelUp, float AniStartDelay)
    {
        this._ExpTable.Clear();
        this._ExpTable.AddRange(ExpTable);
        this._FromExp = FromExp;
        this._ToExp = ToExp;
        this._OnLevelUp = OnLevelUp;
        this._StartAniDelayTime = AniStartDelay;
        //
        SetCurrentExp(_FromExp);
        // StartAni's enter handler applies _FromExp again and starts the delay countdown.
        FlowControl.ChangeState("StartAni");
    }
    // . internal function
    void SetCurrentExp(float c_exp, bool bIgnoreLevelUpCallbak = true)
    {
        _CurrentExp = c_exp;

        // CalLevel returns -1 once exp reaches the last threshold, which is shown as a full bar
        // labelled "Max".
        int level = CalLevel((int)_CurrentExp);

        if (level < 0)
        {
            if (ExpText != null) ExpText.text = "Max";
            if (ExpBar != null) ExpBar.value = 1.0f;
            else if (ExpBar_Fill != null) ExpBar_Fill.fillAmount = 1.0f;
            return;
        }

        // lvup event
        if (_CurLv != level)
        {
            // _CurLv follows every level change, but the callback fires only when the caller
            // passes false.
            _CurLv = level;

            if (bIgnoreLevelUpCallbak == false)
            {
                _OnLevelUp(_CurLv);
            }
        }

        int Exp_bottom = GetLevelExp_Bottom(_CurLv);
        int Exp_top = GetLevelExp_Top(_CurLv);

        if (null != ExpText)
        {
            ExpText.text = string.Format("Exp {0} / {1}", (int)(_CurrentExp - Exp_bottom), Exp_top - Exp_bottom);
        }
        if (ExpBar != null)
        {
            // The float exp makes this a float division. For example, 120 with {100, 250} gives
            // 20/150 ≈ 0.13.
            ExpBar.value = (_CurrentExp - Exp_bottom) / (Exp_top - Exp_bottom);

        }
        else if (ExpBar_Fill != null)
        {
            ExpBar_Fill.fillAmount = (_CurrentExp - Exp_bottom) / (Exp_top - Exp_bottom);
        }
    }
    // 
    void PlayLevelUpAni()
    {
        if (LevelUpAnimation != null)
        {
            // Play Ani
            AnimationUtil.PlayAnimation(LevelUpAnimation, "Result_ProgressBar_LevelUp", WrapMode.Once, 1.0f);
            // Sound
            PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_GAME_RESULT_LEVEL_UP, false);
        }
    }

    /// <summary>
    /// The level is one more than the index of the first threshold strictly above Exp, so exp equal
    /// to a threshold already counts as the next level.
    /// </summary>
    protected int CalLevel(int Exp)
    {
        for (int level = 0; level < _ExpTable.Count; ++level)
        {
            if (Exp < _ExpTable[level])
            {
                return level+1;
            }
        }

        return -1;
    }

    protected int GetLevelExp_Bottom(int lv)
    {
        // Level 1 starts at 0, and level n starts at threshold n-2.
        return (lv > 1) ? (_ExpTable[lv - 2]) : (0);
    }

    protected int GetLevelExp_Top(int lv)
    {
        int index = lv - 1;
        // Levels at or past the table size clamp to the last entry.
        if (lv >= _ExpTable.Count)  
        {
            index = _ExpTable.Count - 1;
        }
        return _ExpTable[index];
    }

    void MakeFlowContol()
    {
        FlowControl.AddState("Ready");
        FlowControl.AddState("StartAni", new CallbackEmpty(StateStartAni_OnEnter), new CallbackEmpty(StateStartAni_OnUpdate));
        FlowControl.AddState("UpdateGaugeAni", new CallbackEmpty(StateUpdateGaugeAni_OnEnter), new CallbackEmpty(StateUpdateGaugeAni_OnUpdate));
        FlowControl.AddState("LevelUpAni", new CallbackEmpty(StateLevelUpAni_OnEnter), new CallbackEmpty(StateLevelUpAni_OnUpdate));
        FlowControl.AddState("EndAni", new CallbackEmpty(StateEndAni_OnEnter));
    }

    void StateStartAni_OnEnter()
    {
        SetCurrentExp(_FromExp);
        this.StartAniDelayTime = this._StartAniDelayTime;

        PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_GAME_RESULT_EXP_UP, false);
    }

    void StateStartAni_OnUpdate()
    {
        this.StartAniDelayTime -= Time.deltaTime;
        if (this.StartAniDelayTime <= 0.0f)
        {
            FlowControl.ChangeState("UpdateGaugeAni");
        }
    }

    /// <summary>
    /// Speed uses the original _FromExp on every segment. For example, from 50 to 180 with {100,
    /// 250}, the first segment runs at 50 exp/s; after the level-up it runs at 130 exp/s for the
    /// remaining 80.
    /// </summary>
    void StateUpdateGaugeAni_OnEnter()
    {
        _IsLvUp = false;
        _ToExp_Lv = _ToExp;
        
        // Caps the segment at the current level's top when the target lies past it and a further
        // level exists. For example, at level 1 with a target of 180, the segment ends at 100 and
        // a level-up follows.
        if (_ToExp > GetLevelExp_Top(this._CurLv) && this._CurLv < _ExpTable.Count)
        {
            _ToExp_Lv = GetLevelExp_Top(this._CurLv);
            _IsLvUp = true;
        }

        // Speed
        this.AddExpSpeed = (this._ToExp_Lv - _FromExp) / GaugeUpAniTime;
    }

    void StateUpdateGaugeAni_OnUpdate()
    {
        float newExp = _CurrentExp + this.AddExpSpeed * Time.deltaTime;
        // The overshooting value is not applied here; LevelUpAni or EndAni sets the exact cap or
        // target.
        if (newExp >= _ToExp_Lv)
        {
            if (_IsLvUp == false)
            {
                FlowControl.ChangeState("EndAni");
            }
            else
            {
                FlowControl.ChangeState("LevelUpAni");
            }
        }
        else
        {
            // Passes true so that no level-up callback fires mid-tween.
            SetCurrentExp(newExp, true);
        }
    }

    void StateLevelUpAni_OnEnter()
    {
        // Hitting the exact cap moves the level to the next one and reports it to the level-up
        // callback.
        SetCurrentExp(_ToExp_Lv, false);
        PlayLevelUpAni();

        // Fixed pause in seconds before the next segment or the end.
        this.DurationLvUpAni = 0.31f;
    }

    void StateLevelUpAni_OnUpdate()
    {
        DurationLvUpAni -= Time.deltaTime;
        if (DurationLvUpAni <= 0.0f)
        {
            // Exact float comparison, which matches only when this segment's cap was the final
            // target itself.
            if (_CurrentExp == _ToExp)
            {
                FlowControl.ChangeState("EndAni");
            }
            else
            {
                FlowControl.ChangeState("UpdateGaugeAni");
            }
        }

     }
    //
    void StateEndAni_OnEnter()
    {
        SetCurrentExp(_ToExp);
        // Ready has no handlers, so the machine idles until the next SetExpWithAni.
        FlowControl.ChangeState("Ready");
    }
}
