/*
 * Shows one player's current buff as an icon with a remaining-turn number, and plays an activation
 * animation whenever that buff appears or fires. Each frame, Update first reads the owner's buff
 * ID and remaining turns through CheckAndUpdateUIData, then advances a small step machine. The
 * machine plays Buff_Activate once, waits for it to end, then loops Buff_Idle. SetPlayerOwner,
 * OnInvokeBuffEffect or a change of buff ID moves the machine back to START_BUFF_ACTIVE_ANI.
 * CreatePlayerBuff builds the component from a prefab, and the caller must then give it an owner.
 */
using UnityEngine;

using gamedb;

public class GamePlayerBuff : DepthController
{
    /// <summary>
    /// Root of the visible icon; it is switched off while the owner's buff ID is 0.
    /// </summary>
    public GameObject	MainToggle;

    private GamePlayer	PlayerOwner;
    private RectTransform _RectTr;

    /// <summary>
    /// Last buff ID and turn count put on screen. Both start at 0, and each frame they are compared
    /// with the owner's values so sprites are only reloaded on a change.
    /// </summary>
    private int			Show_BuffID;
    private int			Show_RemainTurn;

	private SpriteRenderer	_SprIcon;
	private SpriteRenderer	_SprTurnNo;


    /// <summary>
    /// CurStep starts as NONE, which UpdateStep ignores, so nothing animates until something sets
    /// START_BUFF_ACTIVE_ANI.
    /// </summary>
    enum InternalStep
    {
        NONE,

        IDLE,

        START_BUFF_ACTIVE_ANI,
        WAIT_BUFF_ACTIVE_ANI,
        END_BUFF_ACTIVE_ANI,
    }
    private Animation _Animation;
    InternalStep	CurStep;


	void Awake ()
	{
        _Animation = GetComponent<Animation>();
		// These child paths must exist in the prefab, or Awake fails here.
		_SprIcon = transform.FindChild("MainToggle/@Icon").GetComponent<SpriteRenderer>();
		_SprTurnNo = transform.FindChild ("MainToggle/@Icon/@RemainTurn").GetComponent<SpriteRenderer> ();

        this.SetupAllDepthControlRenderers();
    }

	void Update ()
	{
        // Data is refreshed before the step update, so a new buff ID sets START_BUFF_ACTIVE_ANI
        // and its animation starts in the same frame.
        CheckAndUpdateUIData();
        UpdateStep();
    }

    public void SetPlayerOwner(GamePlayer Owner)
    {
        PlayerOwner = Owner;
        CheckAndUpdateUIData();

        CurStep = InternalStep.START_BUFF_ACTIVE_ANI;
    }
    public void OnInvokeBuffEffect(int BuffID)
    {
        // A mismatch is only logged; the activation animation still restarts below.
        if (Show_BuffID != BuffID)
        {
            common.log.error("Not Matched BuffID");
        }

        CurStep = InternalStep.START_BUFF_ACTIVE_ANI;
    }
    
    public void CheckAndUpdateUIData()
    {
        if ( AbstractGlobalInstance<GameManager>.Get().IsGameStarted == false )
        {
            return;
        }

        if ( PlayerOwner == null )
        {
            return;
        }

        int NewBuffID = PlayerOwner.CurrentBuffID;
        int NewRemainTurn = PlayerOwner.CurrentBuffRemainTurn;
        
        // Buff ID 0 means no buff: the icon is hidden and the turn count is left as it was.
        if ( NewBuffID ==0 )
        {
            if (MainToggle.activeInHierarchy)
            {
                MainToggle.SetActive(false);
            }
            return;
        }
        if (MainToggle.activeInHierarchy==false)
        {
            MainToggle.SetActive(true);
        }

        if ( Show_BuffID != NewBuffID )
        {
            Show_BuffID = NewBuffID;

            var FindData = common.util.singleton< common.GameDB >.instance.FindPlayerBuff(Show_BuffID);
            if ( FindData != null )
            {
                _SprIcon.sprite = ResourceMgr.Instance.Load<Sprite>( ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF, string.Format("StarCardSkill_Buff_{0}", FindData.BuffIcon) );
            }
            
            // A new buff replays the activation animation, even if no icon data was found.
            CurStep = InternalStep.START_BUFF_ACTIVE_ANI;
        }
        
        if ( Show_RemainTurn != NewRemainTurn )
        {
            Show_RemainTurn = NewRemainTurn;

            _SprTurnNo.sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_SKILLICON_BUFF, GetSpritName_Number(Show_RemainTurn));
        }
	}
    string GetSpritName_Number(int Num)
    {
        // D2 pads to two digits, so 3 gives "Buff_Count_03" and 12 gives "Buff_Count_12".
        return string.Format("Buff_Count_{0:D2}", Num);
    }
    /*****************************************************************/

    public static GamePlayerBuff CreatePlayerBuff(Transform trParent)
    {
        GameObject prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.CHARACTER_PREFAB, "PlayerBuff");
        GameObject clone = GameObject.Instantiate(prefab);
        clone.transform.localScale = Vector3.one;
        // Passing false keeps the prefab's local transform values under the new parent.
        clone.transform.SetParent(trParent, false);

        var own = clone.GetComponent<GamePlayerBuff>();
        
        return own;
    }

    void UpdateStep()
    {
        switch ( CurStep )
        {
        case InternalStep.IDLE:
            //  nothing
            break;
        case InternalStep.START_BUFF_ACTIVE_ANI:    UpdateStep_START_BUFF_ACTIVE_ANI();     break;
        case InternalStep.WAIT_BUFF_ACTIVE_ANI:     UpdateStep_WAIT_BUFF_ACTIVE_ANI();      break;
        case InternalStep.END_BUFF_ACTIVE_ANI:      UpdateStep_END_BUFF_ACTIVE_ANI();       break;
        }
    }
    void UpdateStep_START_BUFF_ACTIVE_ANI()
    {
        // Restarting here also cuts off the looping idle animation if it is playing.
        AnimationUtil.PlayAnimation(_Animation, "Buff_Activate", WrapMode.Once, 1.0f);

        CurStep = InternalStep.WAIT_BUFF_ACTIVE_ANI;
    }
    void UpdateStep_WAIT_BUFF_ACTIVE_ANI()
    {
        // Polled once per frame; the step moves on in the first frame the clip is no longer
        // playing.
        if (_Animation.IsPlaying("Buff_Activate") == false)
        {
            CurStep = InternalStep.END_BUFF_ACTIVE_ANI;
        }
    }
    void UpdateStep_END_BUFF_ACTIVE_ANI()
    {

        AnimationUtil.PlayAnimation(_Animation, "Buff_Idle", WrapMode.Loop, 1.0f);
        CurStep = InternalStep.IDLE;
    }
}
