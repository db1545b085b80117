/*
 * Plays the money-tie animation for one pot of money as a per-frame step machine: put clip, idle,
 * get clip, then deactivate. PutMoney activates the object and arms the put step; Update then
 * starts the clip for the board position and polls until it stops. GetMoney arms the get step, and
 * once that clip ends the COMPLETE step stops the Animation and deactivates the object. Awake
 * leaves the object inactive, so PutMoney must come before GetMoney for anything to play.
 */
using UnityEngine;

public class GameMoney : MonoBehaviour
{
    protected enum InternalStep
    {
        NONE = 0,

        READY,

        START_PUTANI,
        WAITDONE_PUTANI,

        IDLE,

        START_GETANI,
        WAITDONE_GETANI,

        COMPLETE
    }

    public delegate void CallbackOnGetAniDone(long who, long addmoney, long addmoneytotal);

    protected CallbackOnGetAniDone _OnGetAniDone;

    protected GameDefine.BoardPosition FromPos = GameDefine.BoardPosition.LT;
    protected GameDefine.BoardPosition ToPos = GameDefine.BoardPosition.LT;

    protected Animation _Animation;

    private InternalStep CurStep = InternalStep.NONE;

    protected int _StackMoneyCount = 0;
    protected float _PutGetAniSpeed;

    void Awake()
    {
        _Animation  = base.transform.FindChild("MoneyTie_Transform").GetComponent<Animation>();

        // Deactivates the object, so Update does not run until PutMoney reactivates it.
        ReadyMoney();
    }

    void Update()
    {
        UpdateStep();
    }


    public void ReadyMoney()
    {
        CurStep = InternalStep.READY;
        gameObject.SetActive(false);
    }

    public void PutMoney(GameDefine.BoardPosition FromPos)
    {
        this.FromPos = FromPos;
        gameObject.SetActive(true);

        CalculateAniSpeed( FromPos);

        CurStep = InternalStep.START_PUTANI;
    }


    public void GetMoney(GameDefine.BoardPosition ToPos)
    {
        this.ToPos = ToPos;
        // Does not activate the object; the get step advances only while the object is active, as
        // it is after PutMoney.
        CurStep = InternalStep.START_GETANI;
    }

    public float GetAniLength_Put()
    {
        // Always measures the LB variant of the clip, whatever position is played later.
        return _Animation.GetClip( GetAniName_Put( GameDefine.BoardPosition.LB)).length;
    }

    public float GetAniLength_Get()
    {
        return _Animation.GetClip( GetAniName_Get( GameDefine.BoardPosition.LB)).length;
    }


    //--------------------------------------------------------
    public void SetStackMoneyCount(int count)
    {
        _StackMoneyCount = count;
    }

    protected void CalculateAniSpeed(GameDefine.BoardPosition FromPos)
    {
        // FromPos is not used; the speed is set to 1.0, so playback time equals clip length.
        _PutGetAniSpeed = 1.0f;
    }


    private void UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.READY:                break;

            case InternalStep.START_PUTANI:         UpdateStep_START_PUTANI(); break;
            case InternalStep.WAITDONE_PUTANI:      UpdateStep_WAITDONE_PUTANI(); break;

            case InternalStep.IDLE:                 break;

            case InternalStep.START_GETANI:         UpdateStep_START_GETANI(); break;
            case InternalStep.WAITDONE_GETANI:      UpdateStep_WAITDONE_GETANI(); break;

            case InternalStep.COMPLETE:
                {
                    // NONE has no case, so after this the step machine does nothing until PutMoney
                    // or GetMoney sets a new step.
                    CurStep = InternalStep.NONE;
                    _Animation.Stop();
                    gameObject.SetActive(false);
                    break;
                }
        }
    }

    private void UpdateStep_START_PUTANI()
    {
        AnimationUtil.PlayAnimation( _Animation, GetAniName_Put( FromPos), WrapMode.Once, _PutGetAniSpeed);
        CurStep = InternalStep.WAITDONE_PUTANI;
    }

    private void UpdateStep_WAITDONE_PUTANI()
    {
        // Polls once per frame; the step moves to IDLE on the first frame the clip is no longer
        // playing.
        if( !AnimationUtil.IsPlayingAnimation( _Animation, GetAniName_Put( FromPos)))
        {
            CurStep = InternalStep.IDLE;
        }
    }

    private void UpdateStep_START_GETANI()
    {
        AnimationUtil.PlayAnimation( _Animation, GetAniName_Get( ToPos), WrapMode.Once, _PutGetAniSpeed);
        CurStep = InternalStep.WAITDONE_GETANI;
    }

    private void UpdateStep_WAITDONE_GETANI()
    {
        if( !AnimationUtil.IsPlayingAnimation( _Animation, GetAniName_Get( ToPos)))
        {
            CurStep = InternalStep.COMPLETE;
        }
    }


    //-----------------------------

    private string GetAniName_Get( GameDefine.BoardPosition BPos)
    {
        // Clip names join a fixed prefix with the tag that GameDefine gives for the board
        // position.
        return "MovingMoney_Get_" + GameDefine.GetBoardPosTag( BPos);
    }

    private string GetAniName_Put( GameDefine.BoardPosition BPos)
    {
        return "MovingMoney_Put_" + GameDefine.GetBoardPosTag( BPos);
    }


    public static GameMoney CreateComponent( Transform trParent)
    {
        string ResourceName = "UIComponent_MoneyTie";

        GameObject prefab = UIUtility.CreateComponent_Ingame( ResourceName);
        GameObject obj = GameObject.Instantiate(prefab);

        // worldPositionStays false keeps the prefab's local position, rotation and scale under the
        // new parent.
        obj.transform.SetParent( trParent, false);

        GameMoney money = obj.GetComponent<GameMoney>();

        return money;
    }
}
