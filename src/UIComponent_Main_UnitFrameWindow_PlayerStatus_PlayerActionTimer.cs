/*
 * Drains an Image fill from 1 to 0 over a player action's sync time. StartTimer derives the start
 * time from the given end time and the action's duration. Update compares server time against that
 * start each frame, and EndTimer stops the timer and refills the image.
 */
using common.logic.game;
using System;
using UnityEngine;
using UnityEngine.UI;


[AddComponentMenu( "RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_PlayerActionTimer" )]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_PlayerActionTimer : MonoBehaviour
{

    protected Image TimeSlider;

    protected bool  IsRunning;
    protected DateTime StartTime;
    protected DateTime EndTime;
    protected float TotalActionTime;


    void Awake()
    {
        TimeSlider = GetComponent<Image>();
    }


    void Update()
    {
        if ( IsRunning )
        {
            float elapsed = (float)(AbstractGlobalInstance< GameManager >.Get().CurrentServerTime - StartTime).TotalSeconds;
            // For example, a 10 s total with 4 s elapsed gives 0.6; the clamp keeps the value
            // within 0 to 1 before the start and after the end.
            float val = Mathf.Clamp01( 1.0f - (elapsed / TotalActionTime ) );
            TimeSlider.fillAmount = val;
        }
    }

    public void StartTimer( PlayerActionID ActID, DateTime EndTime )
    {
        TotalActionTime = GameSyncData.GetPlayerActionSyncTime( ActID );

        this.EndTime = EndTime;
        // The start is back-calculated, so a timer begun late still shows the correct remaining
        // share, for example, an end time 3 s away on a 10 s action starts at 0.3.
        StartTime = EndTime - TimeSpan.FromSeconds( TotalActionTime );

        IsRunning = true;
    }

    public void EndTimer()
    {
        IsRunning = false;
        TimeSlider.fillAmount = 1.0f;
    }
}
