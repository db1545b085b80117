/*
 * Replays a saved recording by feeding its operations to the game manager on their recorded
 * timing. StartReplay loads the files, and Update then drives a step machine. After a 2-second
 * wait it starts the game from a snapshot. It then checks the next operation and plays it once the
 * replay clock reaches its recorded time, pausing at an optional skip number and ending when no
 * operations remain.
 */
using System;

using common.logic.game;
using static common.protocol.g2c;
using common.protocol;

using UnityEngine;

using common.dto.game;

public class ClientGameRecordPlayer
{
    /// <summary>
    /// CHECK_RECDATA and the steps after it must stay last, because UpdateStep advances the replay
    /// clock only for steps at or above CHECK_RECDATA.
    /// </summary>
    enum InternalStep
    {
        NONE            = 0x00,
        WAIT_DELAY,
        START_REPLAY,
        PAUSE,
        CHECK_RECDATA,
        POP_AND_PLAY_RECDATA,
        END
    }

    protected GameManager           GM;

    public int                      TotalFrameNo { get; protected set; }
    public int                      CurrentFrameNo { get; protected set; }

    protected float                 ReplayTime;
    protected bool                  IsStarted;

    InternalStep                    CurStep = InternalStep.NONE;

    protected ClientGameRecodingData RecodingData = new ClientGameRecodingData();
    /// <summary>
    /// Operation number at which replay pauses. -1 matches no recorded number, so the replay runs
    /// through.
    /// </summary>
    protected int                    SkipFrameNo = -1;

    float DeleyTime = 2.0f;
    public ClientGameRecordPlayer(GameManager GM)
    {
        this.GM = GM;
    }

    public void LoadRecordingData()
    {
        RecodingData.LoadAllRecodingData();
        RecodingData.LoadAllFrameSnapshots();

        TotalFrameNo = RecodingData.AllRecordDatas.Count;
        CurrentFrameNo = -1;
    }
    public void StartReplay()
    {
        LoadRecordingData();

        CurStep = InternalStep.WAIT_DELAY;
    }

    public void Update()
    {
        UpdateStep();
    }

    public void IncreaseCurrentFrameNo()
    {
        ++CurrentFrameNo;
    }

    public void SetSkipFrameNO(int FrameNo)
    {
        SkipFrameNo = FrameNo;
    }
    public void PlayIfPause()
    {
        if (CurStep == InternalStep.PAUSE)
        {
            CurStep = InternalStep.CHECK_RECDATA;
            // Cleared on resume, since the paused operation is still first in the list and would
            // otherwise pause again at once.
            SkipFrameNo = -1;
        }
    }

    public string GetReplayStatusMsg()
    {
        if (CurStep == InternalStep.PAUSE)
            return string.Format("PAUSE {0} / {1}", CurrentFrameNo, TotalFrameNo);

        return string.Format("{0} / {1}", CurrentFrameNo, TotalFrameNo);
    }

    #region ExecuteRecording

    private void UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.WAIT_DELAY:                   UpdateStep_WAIT_DELAY();                    break;
            case InternalStep.START_REPLAY:                 UpdateStep_START_REPLAY();                  break;
            case InternalStep.PAUSE:                                                                    break;
            case InternalStep.CHECK_RECDATA:                UpdateStep_CHECK_RECDATA();                 break;
            case InternalStep.POP_AND_PLAY_RECDATA:         UpdateStep_POP_AND_PLAY_RECDATA();          break;
            case InternalStep.END: 
                        CurStep = InternalStep.NONE; 
                                                                                                        break;
        }

        // The clock runs only while checking or playing, so a pause freezes replay time and
        // nothing plays early after resuming.
        if (CurStep >= InternalStep.CHECK_RECDATA)
            ReplayTime += UnityEngine.Time.deltaTime;
    }
    private void UpdateStep_WAIT_DELAY()
    {
        // Counts down by frame time; the reset to 2 seconds lets a later StartReplay wait again.
        DeleyTime -= UnityEngine.Time.deltaTime;
        if (DeleyTime < 0)
        {
            DeleyTime = 2.0f;
            CurStep = InternalStep.START_REPLAY;
        }
    }
    private void UpdateStep_START_REPLAY()
    {
        // 현재 0번 프레임으로 초기화

        if (SkipFrameNo >= RecodingData.AllRecordDatas.Count)
            SkipFrameNo = RecodingData.AllRecordDatas.Count;
        

        ReplayTime = 0;
        IsStarted = true;

        ntf_start_game sg = new ntf_start_game();
        int FrameIndex = 0;
        // With a skip of 37 and 40 operations, this picks snapshot 3 and drops operations 0 to 29.
        // It sets the frame number to 30 and the clock to operation 30's time, so play pauses when
        // operation 37 is next. A skip below 10 starts from snapshot 0 with the clock at 0.
        if (SkipFrameNo >= 10)
        {
            // A skip at the end of a recording whose count is a multiple of ten starts from the
            // last snapshot, which still has operations after it.
            FrameIndex = Math.Min(SkipFrameNo / 10, RecodingData.FrameSnapShots.Count - 1);
            RecodingData.AllRecordDatas.RemoveRange(0, FrameIndex * 10);
            CurrentFrameNo = FrameIndex * 10;
            ReplayTime = RecodingData.AllRecordDatas[0].RecTime;
        }

        sg.game_status = RecodingData.FrameSnapShots[FrameIndex].export_to_protocol();
        
        GM.OnNetEvent_StartGame(sg);
        CurStep = InternalStep.CHECK_RECDATA;
    }
    private void UpdateStep_CHECK_RECDATA()
    {
        // At most one operation plays per check, so operations sharing a time still go out on
        // separate Update calls.
        if (RecodingData.AllRecordDatas.Count > 0)
        {
            // The skip test comes first, so the operation at the skip number waits for PlayIfPause
            // even when its time has already passed. A skip clamped to the operation count equals
            // no recorded number and never pauses.
            if (RecodingData.AllRecordDatas[0].FrameNo == SkipFrameNo)
                CurStep = InternalStep.PAUSE;
            else if (RecodingData.AllRecordDatas[0].RecTime <= ReplayTime)
                CurStep = InternalStep.POP_AND_PLAY_RECDATA;
        }
        else
        {
            CurStep = InternalStep.END;
        }
    }

    private void UpdateStep_POP_AND_PLAY_RECDATA()
    {
        ntf_game_operation gameOpt = new ntf_game_operation();
        gameOpt.game_operation = new common.dto.game_operation();

        gameOpt.game_operation.id           = (int)RecodingData.AllRecordDatas[0].OptID;
        gameOpt.game_operation.param_list   .AddRange( RecodingData.AllRecordDatas[0].OptParams);

        GM.AddGameOperation(gameOpt);
        RecodingData.AllRecordDatas.RemoveAt(0);
        CurStep = InternalStep.CHECK_RECDATA;
    }
    #endregion
}
