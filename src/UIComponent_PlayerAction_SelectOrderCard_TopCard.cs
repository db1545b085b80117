/*
 * Animates the card of the player who goes first. SetTopPlayer stores the player ID and completion
 * callback, then starts a state machine that plays the open clip. The machine loops until the game
 * has started and a GameUI exists, then plays the move clip while tweening the card to that
 * player's status picture. When the move clip finishes, it invokes the callback. Update advances
 * the machine each frame, and NONE is never registered as a state.
 */
using UnityEngine;
using common.def;

public class UIComponent_PlayerAction_SelectOrderCard_TopCard : MonoBehaviour 
{

    enum StateID
    {
        NONE,
        OPEN,
        LOOP, // Loop Open
        MOVE,
        COMPLETE,
    }
    // Flow Control
    FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();

    // Animation
    Animation _Anim;
    /// <summary>
    /// Player whose status picture is the move target.
    /// </summary>
    long top_player_id;


    // CallbackEmpty
    CallbackEmpty OnComplete;

    
    void Awake()
    {
        this._Anim = GetComponent<Animation>();

        MakeFlowControl();
    }

	// Update is called once per frame
	public void Update () 
    {
		FlowControl.UpdateState ();
	}

	// . data
	public void SetTopPlayer( long PlayerID, CallbackEmpty OnComplete )
    {
        this.top_player_id = PlayerID;
        this.OnComplete = OnComplete;
        FlowControl.ChangeState(StateID.OPEN);
    }
    //
    void MoveStart()
    {
        // The target is read when the move starts, so GameUI must exist by then, which the LOOP
        // state checks before switching.
        Transform PlayerPos =  AbstractGlobalInstance<GameUI>.Get().GetPlayerStatusPicturePos(this.top_player_id);
        // This 0.25 s linear tween of the world position runs alongside the move clip; the state
        // change waits on the clip, not on the tween.
        LeanTween.move(this.gameObject, PlayerPos.transform.position, 0.25f).setEase(LeanTweenType.linear);
    }
    // Flow Function
    //
    private void MakeFlowControl()
    {
        FlowControl.AddState(StateID.OPEN, new CallbackEmpty(STATE_OPEN_OnEnter), new CallbackEmpty(STATE_OPEN_OnUpdate), null);
        FlowControl.AddState(StateID.LOOP, new CallbackEmpty(STATE_LOOP_OnEnter), new CallbackEmpty(STATE_LOOP_OnUpdate), null);
        FlowControl.AddState(StateID.MOVE, new CallbackEmpty(STATE_MOVE_OnEnter), new CallbackEmpty(STATE_MOVE_OnUpdate), null);
        FlowControl.AddState(StateID.COMPLETE, new CallbackEmpty(STATE_COMPLETE_OnEnter), null, null);
    }
    //
    void STATE_OPEN_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, "Select_OrderCard_TopCard_Open", WrapMode.Once, 1.0f);
    }
    //
    void STATE_OPEN_OnUpdate()
    {
        // Advances once the one-shot open clip has stopped playing.
        if( AnimationUtil.IsPlayingAnimation(_Anim, "Select_OrderCard_TopCard_Open" )==false)
        {
            FlowControl.ChangeState(StateID.LOOP);
        }
    }
    //
    void STATE_LOOP_OnEnter()
    {
		AnimationUtil.PlayAnimation(_Anim, "Select_OrderCard_TopCard_Loop", WrapMode.Loop, 1.0f);
    }
    //
    void STATE_LOOP_OnUpdate()
    {
		// Polled every frame, with the loop clip repeating until both conditions hold.
		if( AbstractGlobalInstance<GameManager>.Get().IsGameStarted==true )
        {
			if( AbstractGlobalInstance<GameUI>.Get()!=null )
            {
				FlowControl.ChangeState(StateID.MOVE);
            }
        }
	}
    //
    void STATE_MOVE_OnEnter()
    {
        AnimationUtil.PlayAnimation(_Anim, "Select_OrderCard_TopCard_Move", WrapMode.Once, 1.0f);
        MoveStart();
    }
    //
    void STATE_MOVE_OnUpdate()
    {
        if (AnimationUtil.IsPlayingAnimation(_Anim, "Select_OrderCard_TopCard_Move") == false)
        {
            FlowControl.ChangeState(StateID.COMPLETE);
        }
    }
    //
    void STATE_COMPLETE_OnEnter()
    {
        // COMPLETE registers no update handler, so after this call the machine does nothing
        // further.
        this.OnComplete();
    }

    // Static Function _________________________________________________________
    public static UIComponent_PlayerAction_SelectOrderCard_TopCard
        CreateComponent(Transform parent)
    {
        GameObject baseObject = UIUtility.CreateComponent_Ingame("UIComponent_PlayerAction_SelectOrderCard_TopCard");
        GameObject resultObject = MonoBehaviour.Instantiate(baseObject);
        // Scale is reset to one before parenting, and SetParent with false keeps the local values.
        resultObject.transform.localScale = Vector2.one;
        resultObject.transform.SetParent(parent, false);
        //
        return resultObject.GetComponent<UIComponent_PlayerAction_SelectOrderCard_TopCard>();
    }
}
