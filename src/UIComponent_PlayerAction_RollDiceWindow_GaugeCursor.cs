/*
 * Positions the dice gauge cursor by sampling the "RollDice_Cursor" clip at a normalized time from
 * 0 to 1. The cursor therefore follows a value pushed in from outside instead of a playing
 * animation. EnableCursor shows or hides the whole object.
 */
using UnityEngine;

[AddComponentMenu( "RenneRa/UIComponent/PlayerAction_RollDiceWindow/GaugeCursor" )]
public class UIComponent_PlayerAction_RollDiceWindow_GaugeCursor : MonoBehaviour 
{
    // . animation component
    protected Animation _Animation;
    // . constant
    const string GAUGE_CURSOR_ANI = "RollDice_Cursor";
    // . flag
    bool bStartAni;


    //
    void Awake()
    {
        _Animation = GetComponent<Animation>();
    }
    // . external console
    public void EnableCursor(bool bActive)
    {
        this.gameObject.SetActive(bActive);
    }
    //
    public void SetGaugeValue(float GaugeValue)
    {
        float NewValue = Mathf.Clamp01(GaugeValue);
        ControlGaugeAni(NewValue);
    }
    // inernal function
    private void BeginControlGaugeAni()
    {
        this._Animation.wrapMode = WrapMode.Once;
        this._Animation.Stop();

        bStartAni = true;
    }
    //
    private void EndControlGaugeAni()
    {
        this._Animation.wrapMode = WrapMode.Once;
        this._Animation.Stop();

        bStartAni = false;
    }
    //
    public void ControlGaugeAni(float time)
    {
        // Does nothing when Awake found no Animation component.
        if (this._Animation != null)
        {
            // Enable, set the weight, sample, then disable again: this applies that pose once
            // while keeping the clip from advancing in later frames.
            _Animation[GAUGE_CURSOR_ANI].normalizedTime = Mathf.Clamp01(time);

            // Use Sample & Force Enabled
            _Animation[GAUGE_CURSOR_ANI].enabled = true;
            _Animation[GAUGE_CURSOR_ANI].weight = 1;
            _Animation.Sample();
            _Animation[GAUGE_CURSOR_ANI].enabled = false;
        }
    }
}
