/*
 * Drives a mini-game window through a chain of animation states. Public calls choose a state, and
 * Update has the state controller poll the current state's update callback until its clip stops,
 * then move to the next state. OpenStage and NextGame fill the left and right player boxes from
 * game status, and show WatchGame only when neither player is the local account. ResultGame and
 * CloseStage only switch state. When the close clip ends, the controller is left in CLOSED,
 * WatchGame is hidden and the window manager is asked to hide this window.
 */
using UnityEngine;

using common.logic.game;
using common.dto.game;
using Singleton.Data;

public class UI_Window_GameOperation_MiniGame : UI_Window_GameOperation
{
    /// <summary>
    /// Active only while both players in the current pairing are other accounts; it is switched off
    /// again when closing finishes.
    /// </summary>
    public Transform WatchGame;

    /// <summary>
    /// Taken from this GameObject in Awake. Every state plays and polls clips on it by the names
    /// below, so those clips must exist on this component.
    /// </summary>
    protected Animation MiniGameAnim;

    const string ANI_NAME_OPENING = "MiniGame_Open";
    const string ANI_NAME_READY = "MiniGame_Ready";
    const string ANI_NAME_IDLE = "MiniGame_Idle";

    const string ANI_NAME_OPEN_RESULT = "MiniGame_Result_Start";
    const string ANI_NAME_OPEN_RESULT_Loop = "MiniGame_Result_Idle";
    const string ANI_NAME_OPEN_RESULT_End = "MiniGame_Result_End";

    const string ANI_NAME_CLOSING = "MiniGame_Close";

    /// <summary>
    /// The left box shows the first id given to OpenStage or NextGame and the right box the second;
    /// Awake links them to the children Player_Box_L and Player_Box_R.
    /// </summary>
    protected UIDataSetter_GameInfo Setter_GameInfo_L = new UIDataSetter_GameInfo();
    protected UIDataSetter_GameInfo Setter_GameInfo_R = new UIDataSetter_GameInfo();

    /// <summary>
    /// Sequence: OPENING → NEXT_GAME → IDLE, which loops until a call. Then RESULT → RESULT_LOOP,
    /// which also loops. RESULT_END → NEXT_GAME, and CLOSING → CLOSED. NONE has no registered
    /// handlers.
    /// </summary>
    enum StateID
    {
        NONE = 0,

        CLOSED,
        OPENING,

        NEXT_GAME,
        IDLE,
        RESULT,
        RESULT_LOOP,
        RESULT_END,

        CLOSING,
    }

    FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

    public UI_Window_GameOperation_MiniGame() : base(RenneRa.Window.WindowID.GAMEOPERATION_MINIGAME, false) { }

    void Awake()
    {
        // Registers every state before any public call or Update can ask the controller to change
        // or update state.
        MakeFlowControl();

        MiniGameAnim = GetComponent<Animation>();

        Setter_GameInfo_L.LinkToGameObject(transform.FindChild("Player_Box_L").gameObject);
        Setter_GameInfo_R.LinkToGameObject(transform.FindChild("Player_Box_R").gameObject);
    }

    void Update()
    {
        // Once-played states advance only from here, so the sequence stops moving while this
        // component is not receiving Update.
        FlowControl.UpdateState();
    }

    /// <summary>
    /// Both ids go through GameStatus.GetUserInfo, and visibility compares their account_uid with
    /// MyAccountID. For example, if the second id is the local player, isActive is false and
    /// WatchGame is hidden. The open clip then leads into the ready and idle clips.
    /// </summary>
    public void OpenStage( long attacker, long defenser )
    {
        var AttackerInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(attacker);
        var DefenserInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(defenser);

        bool isActive = AttackerInfo.account_uid != AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID &&
                        DefenserInfo.account_uid != AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID;

        WatchGame.gameObject.SetActive( isActive );

        Setter_GameInfo_L.SetData(AttackerInfo);
        Setter_GameInfo_R.SetData(DefenserInfo);

        FlowControl.ChangeState(StateID.OPENING);
    }

    /// <summary>
    /// Same data refresh as OpenStage, but it skips the open clip and goes straight to the ready
    /// clip for the new pairing.
    /// </summary>
    public void NextGame( long Attacker, long Defenser )
    {
        var AttackerInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(Attacker);
        var DefenserInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(Defenser);

        bool isActive = AttackerInfo.account_uid != AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID &&
                        DefenserInfo.account_uid != AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID;

       WatchGame.gameObject.SetActive( isActive );

       Setter_GameInfo_L.SetData( AttackerInfo );
       Setter_GameInfo_R.SetData( DefenserInfo ); 
        
       FlowControl.ChangeState( StateID.NEXT_GAME );
    }

    /// <summary>
    /// RESULT plays the result start clip once and then settles in the looping RESULT_LOOP until
    /// another state is requested.
    /// </summary>
    public void ResultGame( MiniGame_RockPaperScissor AttackerResult, MiniGame_RockPaperScissor DefenserResult )
    {
        FlowControl.ChangeState( StateID.RESULT );
    }

    public void CloseStage()
    {
        FlowControl.ChangeState(StateID.CLOSING);
    }

    /// <summary>
    /// The third argument is the per-frame update callback. States given null there (CLOSED, IDLE,
    /// RESULT_LOOP) change only through a public call.
    /// </summary>
    void MakeFlowControl()
    {
        FlowControl.AddState(StateID.CLOSED,    StateClosed_OnEnter,  null,                 null);
        FlowControl.AddState(StateID.OPENING,   StateOpening_OnEnter, StateOpening_OnUpdate, null);

        FlowControl.AddState( StateID.NEXT_GAME, StateNextGame_OnEnter, StateNextGame_OnUpdate, null );
        FlowControl.AddState( StateID.IDLE, StateIdle_OnEnter, null, null );
        FlowControl.AddState( StateID.RESULT, StateResult_OnEnter, StateResult_OnUpdate, null );
        FlowControl.AddState( StateID.RESULT_LOOP, StateResultLoop_OnEnter, null, null );
        FlowControl.AddState( StateID.RESULT_END, StateResultEnd_OnEnter, StateResultEnd_OnUpdate, null );

        FlowControl.AddState(StateID.CLOSING, StateClosing_OnEnter, StateClosing_OnUpdate, null);
    }

    void StateClosed_OnEnter()
    {

    }

    void StateOpening_OnEnter()
    {
        AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_OPENING, WrapMode.Once, 1.0f);
    }

    void StateOpening_OnUpdate()
    {
        // Polled every frame; when the once-played open clip stops, control moves on to the ready
        // clip.
        if (AnimationUtil.IsPlayingAnimation(MiniGameAnim, ANI_NAME_OPENING) == false)
        {
            FlowControl.ChangeState(StateID.NEXT_GAME);
        }
    }

    void StateNextGame_OnEnter()
    {
        AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_READY, WrapMode.Once, 1.0f);
    }

    void StateNextGame_OnUpdate()
    {
        if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_READY ) == false )
        {
            FlowControl.ChangeState( StateID.IDLE );
        }
    }
    
    void StateIdle_OnEnter()
    {
        AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_IDLE, WrapMode.Loop, 1.0f);

    }

    void StateResult_OnEnter()
    {
        AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_OPEN_RESULT, WrapMode.Once, 1.0f);

    }

    void StateResult_OnUpdate()
    {
        if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_OPEN_RESULT ) == false )
        {
            FlowControl.ChangeState( StateID.RESULT_LOOP );
        }
    }

    void StateResultLoop_OnEnter()
    {
        AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_OPEN_RESULT_Loop, WrapMode.Loop, 1.0f );
    }

    void StateResultEnd_OnEnter()
    {
        AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_OPEN_RESULT_End, WrapMode.Once, 1.0f );
    }

    void StateResultEnd_OnUpdate()
    {
        // Goes back to NEXT_GAME, so the ready clip plays again before the next idle loop.
        if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_OPEN_RESULT_End ) == false )
        {
            FlowControl.ChangeState( StateID.NEXT_GAME );
        }
    }

    void StateClosing_OnEnter()
    {
        AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_CLOSING, WrapMode.Once, 1.0f);
    }

    void StateClosing_OnUpdate()
    {
        // CLOSED is set first. It has no update callback, so this block runs only once even though
        // hiding happens in the same frame.
        if (AnimationUtil.IsPlayingAnimation(MiniGameAnim, ANI_NAME_CLOSING) == false)
        {
            FlowControl.ChangeState(StateID.CLOSED);
            WatchGame.gameObject.SetActive( false );
            AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(this.WndID, true);
        }
    }

    /// <summary>
    /// Fills one player box. It finds the country by mcc_code and loads its flag from the flag
    /// atlas, then sets the name and "Lv.N", where N is CalculateAccountLv of account_exp.
    /// </summary>
    protected class UIDataSetter_GameInfo : UIDataSetter
    {
        public void SetData( user_info player )
        {
            var mccCodeData = common.util.singleton<common.GameDB>.instance.FindCountry(player.mcc_code);
            var charData = common.util.singleton<common.GameDB>.instance.FindCharacter(player.character_id);

            var FlagIcon = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, mccCodeData.FlagImage);
            var Level = string.Format("Lv.{0}", common.util.singleton<common.GameDB>.instance.CalculateAccountLv(player.account_exp ));

            Helper_Linker.SetSprite(CompLinker, "Flag_Img", FlagIcon);
            Helper_Linker.SetText(CompLinker, "Name_Txt", player.name);
            Helper_Linker.SetText(CompLinker, "Level_Txt", Level);
        }
    }

}
