/*
 * Shows the tutor character with a single closing line. Once its animation finishes, the step
 * reports the tutorial chapter as complete to the web server and returns to the lobby on success.
 * Nothing here sets IsNextStep, so UpdateStep keeps returning true and the step is left only
 * through the lobby transition.
 */
using UnityEngine;
using common.def;

public class TutorialStep_Ch1_Step18 : TutorialStep
{
    public TutorialStep_Ch1_Step18() : base(TutorialStepID.CH1_STEP_18) { }

    public override void BeginStep()
    {
        StartTutorialGuild();
    }

    public override bool UpdateStep()
    {
        if (IsNextStep)
            return false;

        return true;
    }

    public override void OnNetEvent_PlayerAction(common.protocol.c2g.rep_player_action data)
    {
    }

    // 튜토리얼 가이드 시작
    private void StartTutorialGuild()
    {
        // The count 1 matches the single entry in the text array; the handler set next receives
        // the animation phase as an int.
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetWindowData(common.logic.game.LookDirection.LEFT, 1, true,
            new string[1]
            {
                "TUTORIAL_1_15",
            });
        AbstractGlobalInstance<TutorialManager>.Get().TutorCharacter.SetEventHandler(new CallbackInt(OnEventHandler_AnimationAction));
        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(true);
    }
    private void HideTutorialGuild()
    {
        AbstractGlobalInstance<TutorialManager>.Get().ActiveCharacterWindow(false);
    }

    // 이벤트 : 에니메이션 행동
    protected void OnEventHandler_AnimationAction(int animation_action)
    {
        // Only Complete_End acts; the other three phases do nothing.
        switch(animation_action)
        {
            case (int)TutorialDefine.AnimationBehavior.Before_Start:
                {
                }
                break;
            case (int)TutorialDefine.AnimationBehavior.Complete_Start:
                {
                }
                break;
            case (int)TutorialDefine.AnimationBehavior.Before_End:
                {
                }
                break;
            case (int)TutorialDefine.AnimationBehavior.Complete_End:
                {
                    // The window is hidden before the request is sent, so it is already gone while
                    // the reply is pending.
                    HideTutorialGuild();
                    OnRequest_ChapterComplete();
                }
                break;
        }
    }

    // 계정 컨텐츠 보상 요청
    void OnRequest_ChapterComplete()
    {
        common.net.msg.web.request.tutorial_update req = new common.net.msg.web.request.tutorial_update();
        if (null != req)
        {
            // The chapter id comes from scene-shared data, not from this step's StepID.
            req.chapter_id = Singleton.Data.SingletonData<SceneSharedData>.Instance.TutorialChapter;
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(req, OnSuccess_ChapterComplete);
        }
    }

    // 계졍 컨텐츠 보상 받기 성공
    void OnSuccess_ChapterComplete(common.net.msg.web.response.header response)
    {
        // On any result other than success nothing happens, and since UpdateStep still returns
        // true the tutorial stays on this step with the window hidden.
        if (response.result_code == common.net.msg.web.result.success)
            AbstractGlobalInstance<GameManager>.Get().GoToLobby();
    }
}
