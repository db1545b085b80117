/*
 * Drives the tutorial chapter window. When the tutorial is done it shows the replay state; on a
 * first run it shows three chapters whose start and reward buttons unlock in sequence, and it
 * handles chapter start, reward claims and closing. Rewards for chapters 1 and 2 open a
 * confirmation box whose confirm sends a web request for CurrentChapter. The success handler
 * updates LobbyStatus and asks LobbyManager to refresh this window. Closing before the tutorial is
 * done goes through a confirm popup that sets IsShowWarningMessgage, so the second HideWindow call
 * actually hides.
 */
using RenneRa.Window;

public class UI_Window_RelatedWorldTour_TutorialChapter : UI_Window_RelatedWorldTour
{
    /// <summary>
    /// Chapters are numbered 1 to 3; completing the last one also lets HideWindow close without
    /// asking.
    /// </summary>
    private const int TUTORIAL_TOTAL_CHAPTER_COUNT = 3;
    protected UILinker Linker;
    protected int CurrentChapter;
    /// <summary>
    /// Set by the close popup's confirm so the next HideWindow goes through instead of asking
    /// again; cleared whenever the window hides.
    /// </summary>
    protected bool IsShowWarningMessgage;

    public UI_Window_RelatedWorldTour_TutorialChapter() : base(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER, true)
    {
    }

    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    /// <summary>
    /// While both the tutorial and the last chapter are unfinished, the first call only asks for
    /// confirmation, and confirming calls back here with the flag set. On that pass a null nickname
    /// opens nickname creation; otherwise, if the lobby hasn't been entered yet, the session check
    /// and shop product request go out before the window hides.
    /// </summary>
    public override void HideWindow(bool isAnimation)
    {
        if (!AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialComplete() &&
            !AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialChapterComplete(TUTORIAL_TOTAL_CHAPTER_COUNT))
        {
            if (IsShowWarningMessgage)
            {
                string nickName = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountNickName();
                if (nickName == null)
                {
                    AbstractGlobalInstance<LobbyUI>.Get().MainUI_ShowCreateNickName();
                }
                else if (AbstractGlobalInstance<LobbyManager>.Get().IsEntryLobby == false)
                {
                    Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.IsAliveSession();
                    AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList(true);
                }
                IsShowWarningMessgage = false;
                base.HideWindow(isAnimation);
            }
            else
            {
                AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMessageEvent_Close,
                     LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, true, "LOBBY_TUTORIAL", "LOBBY_TUTORIAL_END_CONFIRM");
            }
        }
        else
        {
            IsShowWarningMessgage = false;
            base.HideWindow(isAnimation);
        }
    }

    /// <summary>
    /// Refreshes only while shown; SetWindowData covers the first fill.
    /// </summary>
    public override void ReceiveServerData()
    {
        if (IsShown)
        {
            SetupComponent();
        }
    }

    public void SetWindowData()
    {
        SetupComponent();
    }

    private void SetupComponent()
    {
        if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialComplete())
        {
            Helper_Linker.ToggleLinkedObject(Linker, "State", "RePlay");
        }
        else
        {
            Helper_Linker.ToggleLinkedObject(Linker, "State", "FirstPlay");

            bool isActiveBefore = true;
            // isActiveBefore starts true, so chapter 1 is always unlocked, and afterwards it holds
            // only if the previous chapter was completed and rewarded. For example, if chapter 1
            // is completed but not rewarded, it shows start None, reward Active and no mark, and
            // chapters 2 and 3 show Lock on both buttons.
            for (int i = 1; i <= TUTORIAL_TOTAL_CHAPTER_COUNT; ++i)
            {
                // Object names are a prefix, a 0 and the chapter number, such as Start02 and
                // Reward02 for chapter 2.
                string successMarkGO = string.Format("SuccesMark0{0}", i);
                string startBtnGO = string.Format("Start0{0}", i);
                string rewardBtnGO = string.Format("Reward0{0}", i);
                bool isTutorialComplete = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialChapterComplete(i);
                bool isGetReward = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialChapterGetReward(i);
                string startBtnState = isActiveBefore ? (!isTutorialComplete && !isGetReward) ? "Active" : "None" : "Lock";
                string rewardBtnState = isActiveBefore ? (isTutorialComplete && !isGetReward) ? "Active" : "None" : "Lock";
                Helper_Linker.ToggleLinkedObject(Linker, startBtnGO, startBtnState);
                Helper_Linker.ToggleLinkedObject(Linker, rewardBtnGO, rewardBtnState);
                Helper_Linker.SetActiveLinkedGO(Linker, successMarkGO, isTutorialComplete && isGetReward);
                isActiveBefore = isTutorialComplete && isGetReward;
            }
        }
    }

    /// <summary>
    /// Closing an unfinished tutorial asks first; a finished one hides at once.
    /// </summary>
    public void OnBtnClick_Close()
    {
        if (!AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialComplete())
        {
            AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMessageEvent_Close,
                 LobbyUI.ButtonState.TWO_BTN_CONFIRM_AND_CANCEL, true, "LOBBY_TUTORIAL", "LOBBY_TUTORIAL_END_CONFIRM");
        }
        else
        {
            HideWindow(false);
        }
    }

    /// <summary>
    /// Marks the shared scene data as a tutorial run of this chapter before loading the game scene
    /// and queueing the go-to-game load task.
    /// </summary>
    public void OnBtnClick_Start(int chapter)
    {
        Singleton.Data.SingletonData<SceneSharedData>.Instance.IsTutorial = true;
        Singleton.Data.SingletonData<SceneSharedData>.Instance.TutorialChapter = chapter;
        UnityEngine.SceneManagement.SceneManager.LoadScene("RenneRa_Game");
        Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoGame(LoadPageType.LoadPage_GameTipImg);
    }

    /// <summary>
    /// CurrentChapter is set now because OnRequest_TutorialReward reads it only after the player
    /// confirms the box. The gold amount comes from a GameDB constant.
    /// </summary>
    public void OnBtnClick_CH1_Reward()
    {
        CurrentChapter = 1;
        GDE_RewardType rewardType = GDE_RewardType.GDE_RT_Gold;
        int rewardValue = common.util.singleton<common.GameDB>.instance.FindConstance("Tutorial_Reward_Stage_1_Gold");
        AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.TUTORIAL_REWARD, LobbyUI.ButtonState.ONE_BTN_CONFIRM, OnMessageEvent_Reward, (int)rewardType, rewardValue);
    }

    public void OnBtnClick_CH2_Reward()
    {
        CurrentChapter = 2;
        GDE_RewardType rewardType = GDE_RewardType.GDE_RT_Dia;
        int rewardValue = common.util.singleton<common.GameDB>.instance.FindConstance("Tutorial_Reward_Stage_2_Dia");
        AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.TUTORIAL_REWARD, LobbyUI.ButtonState.ONE_BTN_CONFIRM, OnMessageEvent_Reward, (int)rewardType, rewardValue);
    }

    /// <summary>
    /// Chapter 3 skips the reward box and request; instead it opens the card option screen and then
    /// hides this window.
    /// </summary>
    public void OnBtnClick_CH3_Reward()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowRCardOption(true, 0);
        HideWindow(false);
    }

    private void OnRequest_TutorialReward()
    {
        var request = new common.net.msg.web.request.tutorial_reward();
        if (request != null)
        {
            request.chapter_id = CurrentChapter;
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_TutorialReward);
        }
    }

    /// <summary>
    /// A non-success result leaves everything as it is. On success, the account and the completed
    /// and rewarded chapter lists are stored, this window is refreshed through LobbyManager, and
    /// the displayed asset amounts are updated.
    /// </summary>
    private void OnSuccess_TutorialReward(common.net.msg.web.response.header response)
    {
        if (response.result_code == common.net.msg.web.result.success)
        {
            common.net.msg.web.response.tutorial_reward res = response as common.net.msg.web.response.tutorial_reward;
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(res.account_info);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetData_TutorialComplete(res.tutorial_chapter_list);
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetData_TutorialReward(res.tutorial_chapter_rewarded_list);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.RELATED_WORLDTOUR_TUTORIAL_CHAPTER);
            AbstractGlobalInstance<LobbyUI>.Get()._Controller.SetAssetAmount();
        }
    }

    private void OnMessageEvent_Close(ButtonID btnID)
    {
        if (btnID == ButtonID.BUTTON_CONFIRM)
        {
            IsShowWarningMessgage = true;
            HideWindow(false);
        }
    }

    private void OnMessageEvent_Reward(ButtonID btnID)
    {
        if (btnID == ButtonID.BUTTON_CONFIRM)
        {
            OnRequest_TutorialReward();
        }
    }
}
