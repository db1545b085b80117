/*
 * Runs the dice-roll power gauge. StartRolling starts a looping sound and then moves the gauge
 * back and forth between 0 and 1 each frame. EndGaugeValue stops the sound, freezes the gauge and
 * turns its last value into a dice total, using the single or double range table chosen in Ready.
 * The gauge is drawn by sampling the "RollDice_Gauge" clip at that normalized time rather than by
 * playing it.
 */
using UnityEngine;
using common.logic.game;

[AddComponentMenu( "RenneRa/UIComponent/PlayerAction_RollDiceWindow/Gauge" )]
public class UIComponent_PlayerAction_RollDiceWindow_Gauge : MonoBehaviour
{
    // . InteranlStep
    enum InteranlStep
    {
        NONE,
        GAUGE_PINGPONG,
        END,
    }
    //
    // . state flag
    bool bStartRolling;
    /// <summary>
    /// Seconds for one sweep from empty to full; a full back-and-forth takes twice this.
    /// </summary>
    private const float GAUGE_FILL_PERIOD = 0.53333333f;
    private float GaugeVal;
    bool IsDiceSingle;
	// Animation component
	UnityEngine.Animation _Anim;
    //
    private ulong snd_inst_id;
    //
    InteranlStep CurStep;
    float DoingTime_PingPong;

    #region // . Mono Function
    //
    void Awake()
    {
        this._Anim = GetComponent<UnityEngine.Animation>();
        SetGaugeValue(0.0f);
    }
	//
	void Update() 
	{
        UpdateStep();
	}
    #endregion

    #region // . Public 
    //
    public void Ready(bool IsSingleDice)
    {
        IsDiceSingle = IsSingleDice;
        SetGaugeValue(0.0f);
        CurStep = InteranlStep.NONE;
    }
    //
    public void StartRolling()
    {
        DoingTime_PingPong = 0.0f;
        SetGaugeValue(0.0f);
        // SND
        snd_inst_id = PlaySound_UI.Play(PlaySound_UI.UISoundType.INGAME_DICE_GAUGE, true);
        // 
        CurStep = InteranlStep.GAUGE_PINGPONG;
    }
    //
    public int EndGaugeValue()
    {
        // Stops the looping sound handle saved by StartRolling.
        PlaySound_UI.Stop(snd_inst_id);

        CurStep = InteranlStep.END;
        // END only resets the timer and returns to NONE, so the gauge stays frozen at the value
        // read here.
        return ConvertGaugeValueToDiceNo(GetGaugeValue());
    }
    #endregion

    #region // . Functions
    //
	void SetGaugeValue(float val)
	{
        GaugeVal = Mathf.Clamp01(val);
        //
        string AniName = "RollDice_Gauge";
        // Enable, sample, then disable: this poses the object once at that point of the clip
        // without letting the clip advance on its own.
        this._Anim[AniName].normalizedTime = this.GaugeVal;
        this._Anim[AniName].enabled = true;
        this._Anim[AniName].weight = 1.0f;
        this._Anim.Sample();
        this._Anim[AniName].enabled = false;        
	}
    //
    float GetGaugeValue()
    {
        return GaugeVal;
    }
    //
    int ConvertGaugeValueToDiceNo(float GaugeVal)
    {
        if (IsDiceSingle == true)
        {
            // Each entry is an exclusive upper bound. The first bound above the value picks the
            // result, with index 0 meaning 1.
            for (int Index = 0; Index < GameFormula.GaugeValueRange_Single.Length; ++Index)
            {
                if (GaugeVal < GameFormula.GaugeValueRange_Single[Index])
                {
                    return (Index + 1); // 1 ~ 6
                }
            }
        }
        else
        {
            for (int Index = 0; Index < GameFormula.GaugeValueRange_Double.Length; ++Index)
            {
                if (GaugeVal < GameFormula.GaugeValueRange_Double[Index])
                {
                    return (Index + 2); // 2 ~ 12
                }
            }
        }
        // Check Gauge Factor !
        common.log.error("UIComponent_RollDiceGauge.ConvertGaugeValueToDiceNo -- Check Gauge Value");
        // Fallback used when the value is at or above every bound, after the error is logged.
        return 3;

    }
    #endregion

    #region // . InteranlStep Update Function
    //
    void UpdateStep()
    {
        switch (CurStep)
        {
            case InteranlStep.GAUGE_PINGPONG: UpdateStep_GAUGE_PINGPONG(); break;
            case InteranlStep.END: UpdateStep_END(); break;
        }
    }
    //
    void UpdateStep_GAUGE_PINGPONG()
    {
        DoingTime_PingPong += Time.deltaTime;
        // For example, at 0.8 s: 0.8 / 0.5333 = 1.5, which PingPong maps to 0.5, so the gauge is
        // halfway back down.
        float NewValue = Mathf.Abs(Mathf.PingPong(DoingTime_PingPong / GAUGE_FILL_PERIOD, 1.0f));
        SetGaugeValue(NewValue);
    }
    //
    void UpdateStep_END()
    {
        DoingTime_PingPong = 0.0f;
        CurStep = InteranlStep.NONE;
    }
    #endregion
}
