using UnityEngine;
using common.net.msg.web;

using common;
using common.protocol;
using common.logic.game;
using static common.protocol.g2c;
using static common.protocol.c2g;
using common.dto;
using common.dto.game;
using common.dto.AnimationScript;
using common.util;
using common.exception;
using common.animation;

using Network.Game.State;
using cs.Data.Session;
using Network.Web.Client;

/// <summary>
/// Ends chapter 2. The tutor character speaks, and on the final animation index the completion is
/// reported to the server.
/// </summary>
public class TutorialStep_Ch2_Step12 : TutorialStep
{
    /****************************************************************************************************************
     * Construct
     ***************************************************************************************************************/
    public TutorialStep_Ch2_Step12() : base(TutorialStepID.CH2_STEP_12) 
    {
    }

    /// <summary>
    /// 스텝 초기화
    /// </summary>
    public override void BeginStep()
    {
        StartTutorialGuild();
    }

    /// <summary>
    /// 스텝 갱신
    /// </summary>
    public override bool UpdateStep()
    {
        if (base.IsNextStep == true)
            return false;

        return true;
    }

    /// <summary>
    /// 넷 이벤트
    /// </summary>
    public override void OnNetEvent_PlayerAction(rep_player_action data)
    {

    }
    
    /// <summary>
    /// 가이드
    /// </summary>
    private void StartTutorialGuild()
    {
        // The true flag is the only difference from Ch3's window data, which passes false.
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(LookDirection.LEFT, (int)TutorialManager.DialogCountType.ONE, true, "TUTORIAL_2_6");
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(OnEventHandler_AnimationAction);

        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
    }
    /// <summary>
    /// 가이드 off
    /// </summary>
    private void HideTutorialGuild()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
    }

    /// <summary>
    /// 가이드(말풍선)에서 발동하는 이벤트들
    /// </summary>
    protected void OnEventHandler_AnimationAction(int animation_action)
    {
        switch(animation_action) 
        {
        // Indices 0 to 2 do nothing. Only INDEX_3 acts.
        case ((int)TutorialManager.DirectionType.INDEX_0): 
            break;

        case ((int)TutorialManager.DirectionType.INDEX_1): 
            break;

        case ((int)TutorialManager.DirectionType.INDEX_2): 
            break;

        case ((int)TutorialManager.DirectionType.INDEX_3): 
            HideTutorialGuild();
            // This step never sets IsNextStep. It finishes only by leaving for the lobby after the
            // server replies.
            OnRequest_ChapterComplete();
            break;

        }

    }

    /// <summary>
    /// 챕터 데이터 요청
    /// </summary>
    private void OnRequest_ChapterComplete()
    {
        common.net.msg.web.request.tutorial_update msg = new common.net.msg.web.request.tutorial_update();
        if (null != msg)
        {
            msg.chapter_id = SceneSharedData.Instance.TutorialChapter;
            // No failure callback is passed, so a failed request leaves the player in this step.
            HttpProtocolManager.GetInstance().Request(msg, OnSuccess_ChapterComplete, null, true);
        }
    }
    /// <summary>
    /// 챕터 데이터 받았을때 
    /// </summary>
    /// <param name="response"></param>
    private void OnSuccess_ChapterComplete(common.net.msg.web.response.header response)
    {
        // The player moves to the lobby only after success. Any other result code keeps them here.
        if(response.result_code == common.net.msg.web.result.success)
            AbstractGlobalInstance<GameManager>.Get().GoToLobby();
    }

}
