/*
 * Drives the center-stage minigame display on the map. A string-keyed state machine sequences the
 * open, ready, idle countdown, result and close animations. Four nested helpers fill child sprites
 * with the players' team colors, the rock-paper-scissors picks, the win/lose/draw outcomes and a
 * remaining-time light bar. InitMapObject must run first, because it finds the child roots, links
 * every helper to its renderers and registers the states. Public calls such as OpenStage,
 * NextGame, ResultGame and CloseStage load data into the helpers and then change state. Update
 * ticks the current state, and several states advance themselves once their one-shot animation has
 * stopped.
 */
using UnityEngine;
using System.Collections.Generic;
using common.dto.game;
using common.logic.game;


public class MapObject_CenterStage_Minigame : MapObjectBase
{
    private const string ANI_NAME_OPENING = "MiniGame_Center_Open";
    private const string ANI_NAME_READY = "MiniGame_Center_Ready";
    private const string ANI_NAME_IDLE = "MiniGame_Center_Idle";

    private const string ANI_NAME_OPEN_RESULT = "MiniGame_Center_Result_Start";
    private const string ANI_NAME_OPEN_RESULT_Loop = "MiniGame_Center_Result_Idle";
    private const string ANI_NAME_OPEN_RESULT_End = "MiniGame_Center_Result_End";

    private const string ANI_NAME_CLOSING = "MiniGame_Center_Close";

    protected Animation _Anim;
    protected Transform _BoxRoot;
    protected Transform _CenterRoot;

    [SerializeField]
    private SpriteRenderer CenterHole_Over = null;

    /// <summary>
    /// Seconds left in the idle countdown. It is reset to the minigame-select sync time on each
    /// entry to Idle and reduced by frame time while idle.
    /// </summary>
    private float idletime;
    /// <summary>
    /// Handle of the looping idle sound, kept so that StateIdle_OnExit can stop that exact
    /// instance.
    /// </summary>
    private ulong snd_inst_id;

    protected DataSetter_PlayerBox          data_setter_playerbox = new DataSetter_PlayerBox();
    protected DataSetter_RockPaperScissor   data_setter_rockpaperscissor = new DataSetter_RockPaperScissor();
    protected DataSetter_WinLoseDraw datasetter_winlosedraw = new DataSetter_WinLoseDraw();
    protected DataSetter_RemainTime         datasetter_time_lights = new DataSetter_RemainTime();

    /// <summary>
    /// Every ChangeState call in this class uses one of the string keys registered in
    /// MakeFlowControl, so names must match exactly.
    /// </summary>
    private FlowController_State FlowControl = new FlowController_State();

    public MapObject_CenterStage_Minigame() : base(GDE_MapObjectType.GDE_MOT_Minigame)
    {
    }

    protected override void InitMapObject()
    {
        // Base setup runs before anything here looks up components or children.
        base.InitMapObject();

        _Anim = GetComponent<Animation>();
        data_setter_playerbox.LinkToGameObject(gameObject);
        data_setter_rockpaperscissor.LinkToGameObject(gameObject);
        datasetter_winlosedraw.LinkToGameObject(gameObject);
        datasetter_time_lights.LinkToGameObject(gameObject);
        // Child names must match the prefab hierarchy exactly as spelled; the Closed and Opening
        // handlers toggle these two roots.
        _BoxRoot            = transform.FindChild("MiniGamaBox");
        _CenterRoot         = transform.FindChild("Dice_Center");

        // Registered last, so every state handler can rely on the roots and helpers already being
        // linked.
        MakeFlowControl();
    }

    void Update()
    {
        FlowControl.UpdateState();
    }

    public bool OnStartGame_MiniGame()
    {
        // Chooses the overhang sprite that matches the selected in-game background: ID 2 gets the
        // 02 variant and any other ID gets 01.
        string sprite_name = GameOption.SelectedInGameBGID == 2 ? "BG_CenterHole_Over02" : "BG_CenterHole_Over01";
        CenterHole_Over.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SPRITE, sprite_name);

        // A minigame counts as pending only when attacker, defender and stake in the global status
        // are all positive. For example, attacker 3, defender 5 and money 0 still means no game.
        bool start_minigame = AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.minigame_attacker > 0 && AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.minigame_defenser > 0 && AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.minigame_money > 0;
        if (start_minigame)
        {
            user_info attacker = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.minigame_attacker);
            user_info defenser = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.minigame_defenser);
            data_setter_playerbox.SetData(attacker, defenser);

            // Jumps straight into Idle, skipping the opening and ready animations, so the
            // countdown starts at once with the stored players shown.
            FlowControl.ChangeState("Idle");
        }
        else
        {
            // With no game pending, the map manager is told to close the stage and the roots are
            // hidden directly, without the closing animation.
            AbstractGlobalInstance<GameMapManager>.Get().CloseCenterStage();
            FlowControl.ChangeState("Closed");
        }

        // Returns whether the stage was put into Idle.
        return start_minigame;
    }

    /// <summary>
    /// Entry point for a fresh stage: it shows both players' team colors, then plays the open
    /// animation, which leads on to NextGame and then Idle.
    /// </summary>
    public void OpenStage(long attacker, long defenser)
    {
        user_info attacker_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(attacker);
        user_info defenser_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(defenser);
        data_setter_playerbox.SetData(attacker_info, defenser_info);

        FlowControl.ChangeState("Opening");
    }

    /// <summary>
    /// Starts another round on an open stage: it refreshes the player boxes and replays the ready
    /// animation before returning to Idle.
    /// </summary>
    public void NextGame(long attacker, long defenser)
    {
        user_info attacker_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(attacker);
        user_info defenser_info = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(defenser);
        data_setter_playerbox.SetData(attacker_info, defenser_info);

        FlowControl.ChangeState("NextGame");
    }

    public void ResultGame(MiniGame_RockPaperScissor AttackerResult, MiniGame_RockPaperScissor DefenserResult)
    {
        data_setter_rockpaperscissor.SetData(AttackerResult, DefenserResult);
        // The formula is called twice with the arguments swapped, giving each side's outcome from
        // its own point of view. The sign of each value selects the Win, Draw or Lose sprites.
        datasetter_winlosedraw.SetData(GameFormula.CalWinResult_Minigame(AttackerResult, DefenserResult), GameFormula.CalWinResult_Minigame(DefenserResult, AttackerResult));

        FlowControl.ChangeState("Result");
    }

    public void CloseStage()
    {
        FlowControl.ChangeState("Closing");
    }
    
    /// <summary>
    /// Registers each state by name with its enter, update and exit handlers. Closed, Result and
    /// Result_Loop get no update handler, so nothing in their own handlers moves them on; a public
    /// call has to.
    /// </summary>
    private void MakeFlowControl()
    {
        FlowControl.AddState("Closed", StateClosed_OnEnter, null, null);
        FlowControl.AddState("Opening", StateOpening_OnEnter, StateOpening_OnUpdate, null);
        FlowControl.AddState("NextGame", StateNextGame_OnEnter, StateNextGame_OnUpdate, null);
        FlowControl.AddState("Idle", StateIdle_OnEnter, StateIdle_OnUpdate, StateIdle_OnExit);
        FlowControl.AddState("Result", StateResult_OnEnter, null, null);
        FlowControl.AddState("Result_Loop", StateResultLoop_OnEnter, null, null);
        FlowControl.AddState("Result_End", StateResultEnd_OnEnter, StateResultEnd_OnUpdate, null);
        FlowControl.AddState("Closing", StateClosing_OnEnter, StateClosing_OnUpdate, null);
    }

    /// <summary>
    /// Hides both roots so that no part of the stage shows while it is closed.
    /// </summary>
    void StateClosed_OnEnter()
    {
        _BoxRoot.gameObject.SetActive(false);
        _CenterRoot.gameObject.SetActive(false);
    }
    void StateOpening_OnEnter()
    {
        // Re-enables the roots that Closed hid, before the opening animation starts.
        _BoxRoot.gameObject.SetActive(true);
        _CenterRoot.gameObject.SetActive(true);
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_OPENING, WrapMode.Once ,1.0f);
        PlaySound_Map.Play(PlaySound_Map.MapSoundType.MINIGAME_OPEN, false);
    }

    /// <summary>
    /// Polled every frame; once the one-shot opening animation stops, the ready animation follows.
    /// </summary>
    void StateOpening_OnUpdate()
    {
        if (!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_OPENING))
        {
            FlowControl.ChangeState("NextGame");
        }
    }

    void StateNextGame_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_READY, WrapMode.Once, 1.0f);
    }

    void StateNextGame_OnUpdate()
    {
        if (!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_READY))
        {
            FlowControl.ChangeState("Idle");
        }
    }

    /// <summary>
    /// Restarts the countdown from the full sync time of the minigame select action. The sound
    /// handle is kept so that exit can stop the loop.
    /// </summary>
    void StateIdle_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_IDLE, WrapMode.Loop, 1.0f);
        idletime = GameSyncData.GetPlayerActionSyncTime(PlayerActionID.MINIGAME_SELECT);
        snd_inst_id = PlaySound_Map.Play(PlaySound_Map.MapSoundType.MINIGAME_IDLE_LOOP, true);
    }

    void StateIdle_OnUpdate()
    {
        // idletime keeps falling below zero, but the clamp holds the ratio within 0..1. For
        // example, with a 10 second sync time and 4 seconds left, fillAmount is 0.4.
        idletime -= Time.deltaTime;
        float fillAmount = Mathf.Clamp01(idletime / GameSyncData.GetPlayerActionSyncTime(PlayerActionID.MINIGAME_SELECT));
        datasetter_time_lights.SetData(fillAmount);
    }

    /// <summary>
    /// Stops the looping sound started on enter, whichever state comes next.
    /// </summary>
    void StateIdle_OnExit()
    {
        PlaySound_Map.Stop(snd_inst_id);
    }

    void StateResult_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_OPEN_RESULT, WrapMode.Once, 1.0f);
        PlaySound_Map.Play(PlaySound_Map.MapSoundType.MINIGAME_RESULT, false);
    }
    void StateResult_OnUpdate()
    {
        if (!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_OPEN_RESULT))
        {
            FlowControl.ChangeState("Result_Loop");
        }
    }

    void StateResultLoop_OnEnter()
    {
        // Keeps the result on screen in a loop; this state has no update handler of its own.
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_OPEN_RESULT_Loop, WrapMode.Loop, 1.0f);
    }
    void StateResultEnd_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_OPEN_RESULT_End, WrapMode.Once, 1.0f);
    }
    void StateResultEnd_OnUpdate()
    {
        // After the result end animation, the stage goes back to the ready animation for the next
        // round.
        if (!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_OPEN_RESULT_End))
        {
            FlowControl.ChangeState("NextGame");
        }
    }

    void StateClosing_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANI_NAME_CLOSING, WrapMode.Once, 1.0f);
        PlaySound_Map.Play(PlaySound_Map.MapSoundType.MINIGAME_CLOSE, false);
    }
    void StateClosing_OnUpdate()
    {
        // When the closing animation stops, the stage goes to Closed and the map manager and main
        // UI are notified.
        if (!AnimationUtil.IsPlayingAnimation(_Anim, ANI_NAME_CLOSING))
        {
            // Changing state first hides the roots, before the manager and UI are told the stage
            // is closed.
            FlowControl.ChangeState("Closed");

            AbstractGlobalInstance<GameMapManager>.Get().CloseCenterStage();
            AbstractGlobalInstance<GameUI>.Get().MainUI_ActiveBlockTooltipButton();
        }
    }


    /// <summary>
    /// Fills the two player screens with sprites chosen by each player's team color.
    /// </summary>
    protected class DataSetter_PlayerBox
    {
        protected SpriteRenderer Screen_L = null;
        protected SpriteRenderer Screen_R = null;

        public DataSetter_PlayerBox()
        {

        }

        public void LinkToGameObject(GameObject goTarget)
        {
            Screen_R = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Player/Player_Panel_L/@Screen_L").GetComponent<SpriteRenderer>();
            Screen_L = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Player/Player_Panel_R/@Screen_R").GetComponent<SpriteRenderer>();
        }

        public void SetData(user_info attacker_L, user_info defenser_R)
        {
            Screen_L.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetTeamColorSpriteName(attacker_L.team_color));
            Screen_R.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetTeamColorSpriteName(defenser_R.team_color));
        }
        private string GetTeamColorSpriteName(GDE_TeamColor TC)
        {
            // Team color values start at 1, so the value minus one indexes the tag list. For
            // example, a color with value 2 appends the tag at index 1.
            return "MiniGame_PlayerBox_Screen" + GameDefine.SPRITE_NAMES_TAG_TEAMCOLOR.GetByIndex((int)TC - 1);
        }
    }

    /// <summary>
    /// Shows each side's pick on an upper and a lower screen.
    /// </summary>
    protected class DataSetter_RockPaperScissor
    {
        protected SpriteRenderer Screen_L_Up = null;
        protected SpriteRenderer Screen_L_Down = null;
        protected SpriteRenderer Screen_R_Up = null;
        protected SpriteRenderer Screen_R_Down = null;

        public DataSetter_RockPaperScissor()
        {
        }

        public void LinkToGameObject(GameObject goTarget)
        {
            Screen_R_Up = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_L/UpPanel_L/@Screen_Up_L").GetComponent<SpriteRenderer>();
            Screen_R_Down = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_L/DownPanel_L/@Screen_Down_L").GetComponent<SpriteRenderer>();
            Screen_L_Up = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_R/UpPanel_R/@Screen_Up_R").GetComponent<SpriteRenderer>();
            Screen_L_Down = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_R/DownPanel_R/@Screen_Down_R").GetComponent<SpriteRenderer>();
        }

        public void SetData(MiniGame_RockPaperScissor rock_paper_scissor_L, MiniGame_RockPaperScissor rock_paper_scissor_R)
        {
            Screen_L_Up.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetRockPaperScissorSpriteName(rock_paper_scissor_L, true));
            Screen_L_Down.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetRockPaperScissorSpriteName(rock_paper_scissor_L, false)); 
            Screen_R_Up.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE,  GetRockPaperScissorSpriteName(rock_paper_scissor_R, true));
            Screen_R_Down.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetRockPaperScissorSpriteName(rock_paper_scissor_R, false));
        }

        private string GetRockPaperScissorSpriteName(MiniGame_RockPaperScissor rock_paper_scissor, bool IsUp)
        {
            // Builds the name from prefix, pick and half. For example, Paper with IsUp false gives
            // MiniGame_GameBox_Screen_PaperDown, and a value matching none of the three adds no
            // pick word.
            string ret = "MiniGame_GameBox_Screen_";

            if(rock_paper_scissor == MiniGame_RockPaperScissor.Rock ){
                ret += "Rock";
            }
            else if(rock_paper_scissor == MiniGame_RockPaperScissor.Paper ){
                ret += "Paper";
            }
            else if(rock_paper_scissor == MiniGame_RockPaperScissor.Scissor ){
                ret += "Scissors";
            }

            if(IsUp){
                ret += "Up";
            }
            else{
                ret += "Down";
            }

            return ret;
        }
    }

    /// <summary>
    /// Shows each side's outcome on its upper and lower screens and turns on the win effect for at
    /// most one side.
    /// </summary>
    protected class DataSetter_WinLoseDraw
    {
        protected SpriteRenderer Screen_L_Up = null;
        protected SpriteRenderer Screen_L_Down = null;
        protected SpriteRenderer Screen_R_Up = null;
        protected SpriteRenderer Screen_R_Down = null;
        protected GameObject WinEffect_L = null;
        protected GameObject WinEffect_R = null;

        public DataSetter_WinLoseDraw()
        {
        }
        public void LinkToGameObject(GameObject goTarget)
        {
            Screen_R_Up = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_L/UpPanel_L/@Result_Up_L ").GetComponent<SpriteRenderer>();
            Screen_R_Down = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_L/DownPanel_L/@Result_Down_L").GetComponent<SpriteRenderer>();
            Screen_L_Up = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_R/UpPanel_R/@Result_Up_R").GetComponent<SpriteRenderer>();
            Screen_L_Down = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_R/DownPanel_R/@Result_Down_R").GetComponent<SpriteRenderer>();

            WinEffect_R = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_L/Fx_Win_L").gameObject;
            WinEffect_L = goTarget.transform.FindChild("MiniGamaBox/Root/Box_Game/Game_Panel_R/Fx_Win_R").gameObject;
        }

        public void SetData(int win_lose_draw_L, int win_lose_draw_R)
        {
            Screen_L_Up.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetWinLoseTieSpriteName(win_lose_draw_L, true));
            Screen_L_Down.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetWinLoseTieSpriteName(win_lose_draw_L, false)); 
            Screen_R_Up.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetWinLoseTieSpriteName(win_lose_draw_R, true));
            Screen_R_Down.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<UnityEngine.Sprite>(ResourceMgr.ResType.MAP_OBJ_ETC_SPRITE, GetWinLoseTieSpriteName(win_lose_draw_R, false));

            // Left is checked first, so if both values were positive only the left effect would
            // show. A draw, or any pair without a positive value, hides both effects.
            if (win_lose_draw_L > 0)
            {
                WinEffect_L.SetActive(true);
                WinEffect_R.SetActive(false);
            }
            else if (win_lose_draw_R > 0)
            {
                WinEffect_L.SetActive(false);
                WinEffect_R.SetActive(true);
            }
            else
            {
                WinEffect_L.SetActive(false);
                WinEffect_R.SetActive(false);
            }
        }

        private string GetWinLoseTieSpriteName(int win_lose_tie, bool IsUp)
        {
            // Positive gives Win, zero gives Draw and negative gives Lose. For example, -1 with
            // IsUp true gives MiniGame_GameBox_Screen_LoseUp.
            string ret = "MiniGame_GameBox_Screen_";

            if (win_lose_tie > 0){
                ret += "Win";
            }
            else if (win_lose_tie == 0){
                ret += "Draw";
            }
            else if (win_lose_tie < 0){
                ret += "Lose";
            }

            if(IsUp){
                ret += "Up";
            }
            else{
                ret += "Down";
            }

            return ret;
        }
    }

    /// <summary>
    /// Drives a row of signal lights that go dark one by one as the idle countdown runs out.
    /// </summary>
    protected class DataSetter_RemainTime
    {
        protected List<SpriteRenderer> AllLightSprites = new List<SpriteRenderer>();

        public DataSetter_RemainTime()
        {
        }
        public void LinkToGameObject(GameObject goTarget)
        {
            Transform parent = goTarget.transform.FindChild("MiniGamaBox/Root/Signal_Pannel");

            // Collects every direct child of the panel in hierarchy order, so the light order
            // follows the child order in the prefab.
            for (int idx = 0; idx < parent.childCount; idx++)
            {
                SpriteRenderer sprite = parent.GetChild(idx).GetComponent<SpriteRenderer>();
                AllLightSprites.Add(sprite);
            }
        }

        public void SetData(float ratio)
        {
            // Scaling by Count+1 makes ratio 1 light every light. With 5 lights, ratio 0.5 gives
            // (int)3.0 = 3 lights, ratio 0.1 gives 0, and any ratio of 5/6 or more gives 5, the
            // full bar.
            int select_cnt = (int)(ratio * (AllLightSprites.Count + 1));

            int cnt = 0;
            // Counts from the last child backwards, so indices Count-1 down to Count-select_cnt
            // are active and the rest inactive; the last children stay lit longest.
            for (int idx = AllLightSprites.Count - 1; idx >= 0; idx--)
            {
                AllLightSprites[idx].gameObject.SetActive((++cnt <= select_cnt));
            }
        }
    }	
}
