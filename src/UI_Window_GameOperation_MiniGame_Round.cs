/*
 * Shows a two-round mini-game panel. GameInfo fills up to two round rows, each with a defenser's
 * name, team colour, and win and lose money. OpenStage, NextGame, ResultGame and CloseStage then
 * switch a state controller whose update callbacks chain animation clips. CurrentRound picks which
 * round's clips each state plays, and also gates OnAnimation_FirstResult and
 * OnAnimation_SecondResult, which copy the stored results into the rows and result images. The
 * player action window is enabled when a ready clip ends and disabled during opening and the
 * result loop; OpenStage fetches it, so it must run first.
 */
using UnityEngine;
using System.Collections.Generic;

using common.logic.game;
using common.dto.game;
using Singleton.Data;

public class UI_Window_GameOperation_MiniGame_Round : UI_Window_GameOperation
{
    /// <summary>
    /// GameInfo turns each round's row and result object on only when that round has a defenser.
    /// </summary>
    public Transform FirstRound;
    public Transform SecondRound;

    public Transform FirstRoundResult;
    public Transform SecondRoundResult;

    /// <summary>
    /// Taken from this GameObject in Awake; all round clips below are played and polled on it by
    /// name.
    /// </summary>
    protected Animation MiniGameAnim;

    /// <summary>
    /// Fetched from the window manager on the first OpenStage and cached. The `as` cast leaves it
    /// null if the window is of another type, and NEXT_GAME and RESULT_IDLE call it without a
    /// check.
    /// </summary>
    protected UI_Window_PlayerAction_SelectMiniGame Action_UI;

    const string ANI_NAME_OPENING           = "MiniGame_Round_Open";
    const string ANI_NAME_CLOSING           = "MiniGame_Round_Close";

    const string ANI_NAME_FIRST_ROUND_READY = "MiniGame_Round1_Ready";
    const string ANI_NAME_FIRST_ROUND_IDLE  = "MiniGame_Round1_Idle";
    const string ANI_NAME_FIRST_ROUND_RESULT_START = "MiniGame_Round1_Result_Start";
    const string ANI_NAME_FIRST_ROUND_RESULT_IDLE  = "MiniGame_Round1_Result_Idle";

    const string ANI_NAME_SECOND_ROUND_READY = "MiniGame_Round2_Ready";
    const string ANI_NAME_SECOND_ROUND_IDLE = "MiniGame_Round2_Idle";
    const string ANI_NAME_SECOND_ROUND_RESULT_START = "MiniGame_Round2_Result_Start";
    const string ANI_NAME_SECOND_ROUND_RESULT_IDLE = "MiniGame_Round2_Result_Idle";

    protected UIDataSetter_RoundInfo Setter_RoundInfo = new UIDataSetter_RoundInfo();
    protected UIDataSetter_RoundResult Setter_RoundResult = new UIDataSetter_RoundResult();

    /// <summary>
    /// Sequence: OPENING → NEXT_GAME → IDLE, which loops until ResultGame. Then RESULT →
    /// RESULT_IDLE, which loops until NextGame or CloseStage. Last, CLOSING → CLOSED.
    /// </summary>
    enum StateID
    {
        NONE = 0,

        CLOSED,
        OPENING,

        NEXT_GAME,
        IDLE,
        RESULT,
        RESULT_IDLE,


        CLOSING,
    }

    /// <summary>
    /// Set to First by OpenStage and to Second by NextGame. With any other value, the
    /// round-specific callbacks play nothing and never leave NEXT_GAME or RESULT.
    /// </summary>
    protected MiniGame_ProgressRound CurrentRound;

    /// <summary>
    /// Stored by ResultGame and read only by the OnAnimation callbacks, so they hold the latest
    /// round's picks.
    /// </summary>
    protected MiniGame_RockPaperScissor Attacker_Result;
    protected MiniGame_RockPaperScissor Defenser_Result;

    FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

    public UI_Window_GameOperation_MiniGame_Round() : base(RenneRa.Window.WindowID.GAMEOPERATION_MINIGAME_ROUND, false) { }

    void Awake()
    {
        MakeFlowControl();

        MiniGameAnim = GetComponent<Animation>();

        Setter_RoundInfo.LinkToGameObject( transform.FindChild("Round").gameObject );
        Setter_RoundResult.LinkToGameObject( transform.FindChild("Round_Result").gameObject );
    }

    void Update()
    {
        FlowControl.UpdateState();
    }

    /// <summary>
    /// First hides all four round objects, then handles each defenser by index: index 0 fills the
    /// first row and index 1 the second. With one id, only FirstRound and FirstRoundResult become
    /// active; with an empty list, all stay hidden. Indices from 2 on still compute money but show
    /// nothing.
    /// </summary>
    public void GameInfo( long attacker, List< long > defensers )
    {
        FirstRound.gameObject.SetActive( false );
        SecondRound.gameObject.SetActive( false );
        FirstRoundResult.gameObject.SetActive( false );
        SecondRoundResult.gameObject.SetActive( false );

        for( int Index = 0, Count = defensers.Count; Index < Count; ++Index )
        {
            // Both amounts depend on the pair of ids, so each row shows its own stakes.
            var WinMoney    = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_MiniGame_Win(attacker, defensers[Index]);
            var LoseMoney   = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_MiniGame_Lose(attacker, defensers[Index]);
            var DefenserInfo = AbstractGlobalInstance<GameManager>.Get().GameStatus.GetUserInfo(defensers[Index]);

            if( (Index + 1 ) == 1 )
            {
                FirstRound.gameObject.SetActive( true );
                FirstRoundResult.gameObject.SetActive( true );
                Setter_RoundInfo.SetFirstRoundData( DefenserInfo, WinMoney, LoseMoney );
            }

            if( (Index + 1 ) == 2 )
            {
                SecondRound.gameObject.SetActive( true );
                SecondRoundResult.gameObject.SetActive( true );
                Setter_RoundInfo.SetSecondRoundData( DefenserInfo, WinMoney, LoseMoney );
            }
        }
    }

    /// <summary>
    /// Resets to round one on every open. InActiveUI keeps the action window off during the open
    /// clip, and NEXT_GAME turns it back on when the ready clip ends.
    /// </summary>
    public void OpenStage()
    {
        if( Action_UI == null )
        {
            Action_UI = AbstractGlobalInstance<WindowInGameManager>.Get().GetWindow(RenneRa.Window.WindowID.PLAYERACTION_SELECT_MINIGAME) as UI_Window_PlayerAction_SelectMiniGame;
        }

        CurrentRound = MiniGame_ProgressRound.First;

        FlowControl.ChangeState(StateID.OPENING);

        Action_UI.InActiveUI();
    }

    /// <summary>
    /// Only switches the round and replays the ready flow; round two's name and money come from the
    /// earlier GameInfo call.
    /// </summary>
    public void NextGame()
    {
        CurrentRound = MiniGame_ProgressRound.Second;

        FlowControl.ChangeState( StateID.NEXT_GAME );      
    }

    /// <summary>
    /// Stores the picks before entering RESULT, so the OnAnimation callbacks can read them once the
    /// result clip starts.
    /// </summary>
    public void ResultGame( MiniGame_RockPaperScissor attackerResult, MiniGame_RockPaperScissor defenserResult )
    {
        Attacker_Result = attackerResult;
        Defenser_Result = defenserResult;

        FlowControl.ChangeState( StateID.RESULT );
    }

    /// <summary>
    /// Zeroes money, empties names, and turns off star and glow objects before the close clip
    /// plays. Team colours and result sprites stay until they are next set.
    /// </summary>
    public void CloseStage()
    {
        Setter_RoundInfo.Clear();
        Setter_RoundResult.Clear();

        FlowControl.ChangeState(StateID.CLOSING);
    }

    /// <summary>
    /// Does nothing unless the first round is current. For example, a call during round two leaves
    /// round one's display unchanged.
    /// </summary>
    public void OnAnimation_FirstResult()
    {
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            Setter_RoundInfo.SetFirstRoundResult( Attacker_Result, Defenser_Result );
            Setter_RoundResult.SetFirstRoundResult( Attacker_Result, Defenser_Result );
        }
    }

    /// <summary>
    /// Mirrors the first-round version for the second row and the second result image.
    /// </summary>
    public void OnAnimation_SecondResult()
    {
        if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            Setter_RoundInfo.SetSecondRoundResult( Attacker_Result, Defenser_Result );
            Setter_RoundResult.SetSecondRoundResult( Attacker_Result, Defenser_Result );
        }
    }

    /// <summary>
    /// States with a null update callback (CLOSED, IDLE, RESULT_IDLE) change only through a public
    /// call.
    /// </summary>
    void MakeFlowControl()
    {
        FlowControl.AddState(StateID.CLOSED, StateClosed_OnEnter, null, null);
        FlowControl.AddState(StateID.OPENING, StateOpening_OnEnter, StateOpening_OnUpdate, null);

        FlowControl.AddState(StateID.NEXT_GAME, StateNextGame_OnEnter, StateNextGame_OnUpdate, null);
        FlowControl.AddState(StateID.IDLE, StateIdle_OnEnter, null, null);
        FlowControl.AddState(StateID.RESULT, StateResult_OnEnter, StateResult_OnUpdate, null);
        FlowControl.AddState(StateID.RESULT_IDLE, StateResultIdle_OnEnter, null, null);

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
        if (AnimationUtil.IsPlayingAnimation(MiniGameAnim, ANI_NAME_OPENING) == false)
        {
            FlowControl.ChangeState(StateID.NEXT_GAME);
        }
    }

    void StateNextGame_OnEnter()
    {
        // Chooses the ready clip from CurrentRound, so NextGame must set the round before this
        // state is entered.
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_FIRST_ROUND_READY, WrapMode.Once, 1.0f);
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_SECOND_ROUND_READY, WrapMode.Once, 1.0f);
        }
    }

    void StateNextGame_OnUpdate()
    {
        // When the current round's ready clip stops, the action window is enabled and the round's
        // idle clip loops until ResultGame.
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_FIRST_ROUND_READY ) == false )
            {
                Action_UI.ActiveUI();
                FlowControl.ChangeState( StateID.IDLE );
            }
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_SECOND_ROUND_READY ) == false )
            {
                Action_UI.ActiveUI();
                FlowControl.ChangeState( StateID.IDLE );
            }
        }
    }
    
    void StateIdle_OnEnter()
    {
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_FIRST_ROUND_IDLE, WrapMode.Loop, 1.0f);
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_SECOND_ROUND_IDLE, WrapMode.Loop, 1.0f);
        }
    }

    void StateResult_OnEnter()
    {
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_FIRST_ROUND_RESULT_START, WrapMode.Once, 1.0f);
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_SECOND_ROUND_RESULT_START, WrapMode.Once, 1.0f);
        }
    }

    void StateResult_OnUpdate()
    {
        // When the round's result start clip stops, the state moves to RESULT_IDLE, whatever the
        // outcome.
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_FIRST_ROUND_RESULT_START ) == false )
            {
                FlowControl.ChangeState( StateID.RESULT_IDLE );
            }
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            if( AnimationUtil.IsPlayingAnimation( MiniGameAnim, ANI_NAME_SECOND_ROUND_RESULT_START ) == false )
            {
                FlowControl.ChangeState( StateID.RESULT_IDLE );
            }
        }
    }

    void StateResultIdle_OnEnter()
    {
        // Loops the round's result idle clip and disables the action window that NEXT_GAME
        // enabled.
        if( CurrentRound == MiniGame_ProgressRound.First )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_FIRST_ROUND_RESULT_IDLE, WrapMode.Loop, 1.0f );
            Action_UI.InActiveUI();
        }
        else if( CurrentRound == MiniGame_ProgressRound.Second )
        {
            AnimationUtil.PlayAnimation( MiniGameAnim, ANI_NAME_SECOND_ROUND_RESULT_IDLE, WrapMode.Loop, 1.0f );            
            Action_UI.InActiveUI();
        }
    }

    void StateClosing_OnEnter()
    {
        AnimationUtil.PlayAnimation(MiniGameAnim, ANI_NAME_CLOSING, WrapMode.Once, 1.0f);
    }

    void StateClosing_OnUpdate()
    {
        // Unlike opening, nothing is re-enabled here. The window is hidden through the manager
        // right after CLOSED is set, and CLOSED has no update, so this runs once.
        if (AnimationUtil.IsPlayingAnimation(MiniGameAnim, ANI_NAME_CLOSING) == false)
        {
            FlowControl.ChangeState(StateID.CLOSED);

            AbstractGlobalInstance<WindowInGameManager>.Get().HideWindowInGame(this.WndID, true);
        }
    }

    /// <summary>
    /// Writes the two round rows; the second row's linker names carry a "2".
    /// </summary>
    protected class UIDataSetter_RoundInfo : UIDataSetter
    {
        public void SetFirstRoundData( user_info defenser, long winPoly, long losePoly )
        {
            var Color = UIUtility.GetTeamColor( defenser.team_color, 1.0f );

            Helper_Linker.SetText( CompLinker, "Name_Text", defenser.name );
            Helper_Linker.SetTextColor( CompLinker, "Name_Text", Color );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money", winPoly );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money_Lose", losePoly );
        }

        /// <summary>
        /// A positive CalWinResult_Minigame zeroes the lose amount, a negative one zeroes the win
        /// amount, and zero leaves both. For example, with win 500 and lose 300, a positive result
        /// shows 500 and 0.
        /// </summary>
        public void SetFirstRoundResult( MiniGame_RockPaperScissor attackerResult, MiniGame_RockPaperScissor defenserResult )
        {
            if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) > 0 )
            {
                Helper_Linker.SetMoney( CompLinker, "Poly_Money_Lose", 0L );
            }
            else if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) < 0 )
            {
                Helper_Linker.SetMoney( CompLinker, "Poly_Money", 0L );
            }
        }

        /// <summary>
        /// Same as the first row, but keyed to the second row's fields.
        /// </summary>
        public void SetSecondRoundData( user_info defenser, long winPoly, long losePoly )
        {
            var Color = UIUtility.GetTeamColor( defenser.team_color, 1.0f );

            Helper_Linker.SetText( CompLinker, "Name_Text2", defenser.name );
            Helper_Linker.SetTextColor( CompLinker, "Name_Text2", Color );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money2", winPoly );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money2_Lose", losePoly );
        }

        /// <summary>
        /// Same sign rule as the first round, applied to the second row's money fields.
        /// </summary>
        public void SetSecondRoundResult( MiniGame_RockPaperScissor attackerResult, MiniGame_RockPaperScissor defenserResult )
        {
            if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) > 0 )
            {
                Helper_Linker.SetMoney( CompLinker, "Poly_Money2_Lose", 0L );
            }
            else if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) < 0 )
            {
                Helper_Linker.SetMoney( CompLinker, "Poly_Money2", 0L );
            }
        }

        /// <summary>
        /// Resets both rows' money to 0 and their names to empty; text colours are not reset.
        /// </summary>
        public void Clear()
        {
            Helper_Linker.SetMoney( CompLinker, "Poly_Money", 0L );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money2", 0L );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money_Lose", 0L );
            Helper_Linker.SetMoney( CompLinker, "Poly_Money2_Lose", 0L );
            Helper_Linker.SetText( CompLinker, "Name_Text", string.Empty );
            Helper_Linker.SetText( CompLinker, "Name_Text2", string.Empty );
        }
    }

    /// <summary>
    /// Sets a round's result image from the sign of CalWinResult_Minigame. A positive result shows
    /// Win plus the star and glow objects, zero shows Draw, and a negative one shows Lose.
    /// </summary>
    protected class UIDataSetter_RoundResult : UIDataSetter
    {
        public void SetFirstRoundResult( MiniGame_RockPaperScissor attackerResult, MiniGame_RockPaperScissor defenserResult )
        {
            if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) > 0 )
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Win ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img", ResultSP );
                Helper_Linker.SetActiveLinkedGO( CompLinker, "Star_Img_{Win}", true );
                Helper_Linker.SetActiveLinkedGO( CompLinker, "Glow_ray_{Win}", true );
            }
            else if( GameFormula.CalWinResult_Minigame( attackerResult, defenserResult ) == 0 )
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Draw ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img", ResultSP );
            }
            else
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Lose ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img", ResultSP );
            }
        }

        /// <summary>
        /// Same mapping as the first round, using the "2" image, star and glow names.
        /// </summary>
        public void SetSecondRoundResult( MiniGame_RockPaperScissor AttackerResult, MiniGame_RockPaperScissor DefenserResult )
        {
            if( GameFormula.CalWinResult_Minigame( AttackerResult, DefenserResult ) > 0 )
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Win ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img2", ResultSP );
                Helper_Linker.SetActiveLinkedGO( CompLinker, "Star_Img2_{Win}", true );
                Helper_Linker.SetActiveLinkedGO( CompLinker, "Glow_ray2_{Win}", true );
            }
            else if( GameFormula.CalWinResult_Minigame( AttackerResult, DefenserResult ) == 0 )
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Draw ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img2", ResultSP );
            }
            else
            {
                Sprite ResultSP = SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_INGAME, UIUtility.GetMiniGame_Result_SP( MiniGame_RockPaperScissor_Result.Lose ) );

                Helper_Linker.SetSprite( CompLinker, "Result_Img2", ResultSP );
            }
        }

        /// <summary>
        /// Turns off only the star and glow objects; Result_Img and Result_Img2 keep their sprites
        /// until the next result sets them.
        /// </summary>
        public void Clear()
        {
            Helper_Linker.SetActiveLinkedGO( CompLinker, "Star_Img_{Win}", false );
            Helper_Linker.SetActiveLinkedGO( CompLinker, "Glow_ray_{Win}", false );
            Helper_Linker.SetActiveLinkedGO( CompLinker, "Star_Img2_{Win}", false );
            Helper_Linker.SetActiveLinkedGO( CompLinker, "Glow_ray2_{Win}", false );
        }
    }
}
