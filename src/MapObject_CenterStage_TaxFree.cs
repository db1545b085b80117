/*
 * Plays the tax-free center stage's open, idle and close animations and sounds through a
 * string-keyed state controller that Update ticks every frame, and shows a two-digit dice number
 * through a linker component. The states exist only after InitMapObject registers them, and the
 * linker is ready only after it links its components, so the public calls rely on init having run.
 * At match start the stage either goes straight to Open from the global dice number or tells the
 * map manager to close. OpenStage and CloseStage take the animated route, and Closing notifies the
 * map manager and main UI once its clip ends.
 */
using UnityEngine;
using System;
using common.dto.game;
using common.logic.game;

using Singleton.Data;

/// <summary>
/// Tax-free center stage showing the dice number; states are Opening -&gt; Open -&gt; Closing -&gt;
/// Closed.
/// </summary>
public class MapObject_CenterStage_TaxFree : MapObjectBase
{
    private const string ANINAME_OPENING    = "TaxHall_Center_Open";
    private const string ANINAME_OPEN_IDLE  = "TaxHall_Center_Idle";
    private const string ANINAME_CLOSING    = "TaxHall_Center_Close";

    protected Animation _Anim = null;
    protected UILinker _Linker = null;
    
    [SerializeField]
    private SpriteRenderer CenterHole_Over = null;

    /// <summary>
    /// Handle returned when the idle loop sound starts, kept so StateOpen_OnExit can stop that
    /// exact sound instance.
    /// </summary>
    private ulong snd_inst_id_loop;

    /// <summary>
    /// Read and written only in TestBodyUpdate, where it records which way the last Space press
    /// toggled the stage rather than the controller's real state.
    /// </summary>
    private bool IsOpen = false;
    
    private FlowController_State FlowControl = new FlowController_State();

    public MapObject_CenterStage_TaxFree() : base(GDE_MapObjectType.GDE_MOT_TaxFreeChanceStage)
    {
    }

    protected override void InitMapObject()
    {
        base.InitMapObject();
        _Anim = GetComponent<Animation>();
        MakeFlowControl();

        _Linker = GetComponent<UILinker>();
        // Links must be made here before SetTaxFreeDiceNo, which looks up the "Number" link on
        // this linker.
        _Linker.LinkAllComponent();
    }

    void Update()
    {
        FlowControl.UpdateState();
    }

    /// <summary>
    /// Restores the stage at match start; a positive dice number opens it directly with no opening
    /// animation.
    /// </summary>
    public bool OnStartGame_TaxFree()
    {
        string sprite_name = GameOption.SelectedInGameBGID == 2 ? "BG_CenterHole_Over02" : "BG_CenterHole_Over01";
        CenterHole_Over.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SPRITE, sprite_name);

        int tax_free_number = AbstractGlobalInstance<GameManager>.Get().GameStatus.Global.tax_free_chance_stage_dice_no;
        // Zero or a negative number takes the close path; for example 0 calls CloseCenterStage,
        // enters Closed and returns false.
        if (tax_free_number > 0)
        {
            SetTaxFreeDiceNo(tax_free_number);
            // Skipping Opening starts the idle loop animation and loop sound at once, as though
            // the stage had already opened.
            FlowControl.ChangeState("Open");
            return true;
        }
        else
        {
            AbstractGlobalInstance<GameMapManager>.Get().CloseCenterStage();
            FlowControl.ChangeState("Closed");
        }
        return false;
    }
    private void SetTaxFreeDiceNo(int Number)
    {
        // The number is zero-padded to two digits, so 7 is shown as "07".
        Helper_Linker.ToggleLinkedObject(_Linker, "Number", string.Format("{0:D2}", Number));
    }
    public void OpenStage(int TaxFreeNumber)
    {
        SetTaxFreeDiceNo(TaxFreeNumber);
        FlowControl.ChangeState("Opening");
    }
    public void CloseStage()
    {
        FlowControl.ChangeState("Closing");
    }
    
    private void MakeFlowControl()
    {
        FlowControl.AddState("Closed", StateClosed_OnEnter, null, null);
        // Only Opening and Closing have update handlers, because they alone must move on when a
        // one-shot clip ends; Open stays put until CloseStage is called.
        FlowControl.AddState("Opening", StateOpening_OnEnter, StateOpening_OnUpdate, null);
        FlowControl.AddState("Open", StateOpen_OnEnter, null, StateOpen_OnExit);
        FlowControl.AddState("Closing", StateClosing_OnEnter, StateClosing_OnUpdate, null);
    }

    void StateClosed_OnEnter()
    {
    }
    void StateOpening_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANINAME_OPENING, WrapMode.Once, 1.0f);
        PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_OPEN, false);
    }

    void StateOpening_OnUpdate()
    {
        if (AnimationUtil.IsPlayingAnimation(_Anim, ANINAME_OPENING) == false)
        {
            FlowControl.ChangeState("Open");
        }
    }
    void StateOpen_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANINAME_OPEN_IDLE, WrapMode.Loop, 1.0f);

        snd_inst_id_loop = PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_IDLE_LOOP, true);
    }

    /// <summary>
    /// Stops the idle loop sound whenever Open is left.
    /// </summary>
    void StateOpen_OnExit()
    {
        PlaySound_Map.Stop(snd_inst_id_loop);
    }

    void StateClosing_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, ANINAME_CLOSING, WrapMode.Once,1.0f);
        PlaySound_Map.Play(PlaySound_Map.MapSoundType.TAX_CLOSE, false);
    }

    void StateClosing_OnUpdate()
    {
        if (false == AnimationUtil.IsPlayingAnimation(_Anim, ANINAME_CLOSING))
        {
            // Leaving Closing first means its update stops running, so the manager and UI calls
            // below happen once per close.
            FlowControl.ChangeState("Closed");

            AbstractGlobalInstance<GameMapManager>.Get().CloseCenterStage();
            AbstractGlobalInstance<GameUI>.Get().MainUI_ActiveBlockTooltipButton();
        }
    }

    /// <summary>
    /// Nothing in this file calls this method; the Space key toggles the stage using a random dice
    /// number from 2 to 12.
    /// </summary>
    private void TestBodyUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Space))
        {
            if (IsOpen)
            {
                FlowControl.ChangeState("Closing");
                IsOpen = false;
            }
            else
            {
                SetTaxFreeDiceNo(UnityEngine.Random.Range(2, 13));
                FlowControl.ChangeState("Opening");
                IsOpen = true;
            }
        }
    }
}
