/*
 * Animates a money gain or loss on a player's status frame as a per-frame state machine.
 * PlayAnimation records the direction, start amount, delta and completion callback, then sets the
 * step to OPEN. Update then walks OPEN, WAITDONE_OPENANI, PING, SHOWTIME, CLOSE, WAITDONE_CLOSEANI
 * and COMPLETE, making at most one transition per frame. The counter starts at the start value,
 * counts to the new total during the looping ping, holds, and closes before the callback runs.
 * Clip and prefab names depend on the board position.
 */
using UnityEngine;
using common.def;


[AddComponentMenu("RenneRa/UIComponent/Main_UnitFrameWindow/PlayerStatus_ChangeMoney")]
public class UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney : UILinker
{
    /// <summary>
    /// NONE is idle: UpdateStep matches no case, so nothing happens until PlayAnimation sets OPEN,
    /// and COMPLETE returns the component here.
    /// </summary>
    private enum InternalStep
    {
        NONE = 0,
        OPEN,
        WAITDONE_OPENANI,
        PING,
        SHOWTIME,
        CLOSE,
        WAITDONE_CLOSEANI,
        COMPLETE
    }


    Animation _Animation;
    GameDefine.BoardPosition BoardPos;

    // 수입/지출 선택
    bool IsImport = true;

    /// <summary>
    /// Used both as the counter animation length and as the ping phase length, so the two are timed
    /// to end together.
    /// </summary>
    const float MONEY_PING_ANI_TIME = 1.0f;
    float PingAniDuration = 0.0f;

    float RemainShowTime = 0.0f;


    // 재화 애니메이션 있는 실제 증감 재화량
    long MoneyAmount = 0;
    long StartMoney = 0;


    // 컴포넌트가 할일을 마치고 파괴되기 전 마지막으로 불려줄 콜백함수
    CallbackEmpty OnComplete = null;

    InternalStep CurStep = InternalStep.NONE;


    void Awake()
    {
        _Animation = GetComponent<Animation>();
        LinkAllComponent();
    }
    void Update()
    {
        UpdateStep();
    }



    public void SetBoardPos(GameDefine.BoardPosition BPos)
    {
        this.BoardPos = BPos;
    }


    // 수입/지출이 발생했을 때 호출하여 요청함.
    public void PlayAnimation(bool bMoneyIn, long StartMoney, long Amount, CallbackEmpty OnComplete)
    {
        // 수입/지출 여부와 금액에 따라 모든 시퀀스 시간을 조정해줘야할 수도 있기 때문에 받아둠.
        IsImport = bMoneyIn;
        // Amount is treated as a magnitude. Income targets StartMoney plus Amount and expense
        // targets StartMoney minus Amount; for example, start 500 and amount 200 give 700 or 300.
        MoneyAmount = Amount;
        this.StartMoney = StartMoney;

        this.OnComplete = OnComplete;



        string MoneyType = IsImport ? "Money_In" : "Money_Out";

        // 애니 다른 값으로 갱신됨.
        Helper_Linker.SetMoney(this, MoneyType, StartMoney);

        // Setting OPEN starts the sequence, and the next Update plays the open clip. Calling this
        // again mid-sequence restarts from OPEN and replaces the pending callback.
        CurStep = InternalStep.OPEN;
    }




    void UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.OPEN:
                {
                    UpdateStep_OPEN();
                }
                break;
            case InternalStep.WAITDONE_OPENANI:
                {
                    UpdateStep_WAITDONE_OPENANI();
                }
                break;
            case InternalStep.PING:
                {
                    UpdateStep_PING();
                }
                break;
            case InternalStep.SHOWTIME:
                {
                    UpdateStep_SHOWTIME();
                }
                break;
            case InternalStep.CLOSE:
                {
                    UpdateStep_CLOSE();
                }
                break;
            case InternalStep.WAITDONE_CLOSEANI:
                {
                    UpdateStep_WAITDONE_CLOSEANI();
                }
                break;
            case InternalStep.COMPLETE:
                {
                    UpdateStep_COMPLETE();
                }
                break;
        }
    }

    void UpdateStep_OPEN()
    {
        AnimationUtil.PlayAnimation(_Animation, GetAniName_Open(), WrapMode.Once, 1.0f);

        CurStep = InternalStep.WAITDONE_OPENANI;
    }

    void UpdateStep_WAITDONE_OPENANI()
    {
        // Polled each frame. Once the open clip stops, the looping ping clip starts and the
        // counter begins moving toward the final amount.
        if (AnimationUtil.IsPlayingAnimation(_Animation, GetAniName_Open()) == false)
        {
            AnimationUtil.PlayAnimation(_Animation, GetAniName_Ping(), WrapMode.Loop, 1.0f);

            if( IsImport )
            {
                Helper_Linker.SetMoneyWithAni( this, "Money_In", StartMoney + MoneyAmount, MONEY_PING_ANI_TIME, null );
            }
            else
            {
                Helper_Linker.SetMoneyWithAni( this, "Money_Out", StartMoney - MoneyAmount,	MONEY_PING_ANI_TIME, null );
            }

            PingAniDuration = MONEY_PING_ANI_TIME;
            CurStep = InternalStep.PING;
        }
    }




    void UpdateStep_PING()
    {
        PingAniDuration -= Time.deltaTime;

        if (PingAniDuration <= 0.0f)
        {
            // Forcing the ping clip to its last frame and sampling it before stopping leaves the
            // visuals in the clip's end pose, not wherever the loop happened to be.
            _Animation[GetAniName_Ping()].normalizedTime = 1.0f;
            _Animation.Sample();
            AnimationUtil.StopAnimation(_Animation);

            // Holds the final amount on screen for 0.75 seconds before the close clip plays.
            RemainShowTime = 0.75f;
            CurStep = InternalStep.SHOWTIME;
        }
    }

    void UpdateStep_SHOWTIME()
    {
        RemainShowTime -= Time.deltaTime;

        if (RemainShowTime <= 0.0f)
        {
            CurStep = InternalStep.CLOSE;
        }
    }

    void UpdateStep_CLOSE()
    {
        AnimationUtil.PlayAnimation(_Animation, GetAniName_Close(), WrapMode.Once, 1.0f);

        CurStep = InternalStep.WAITDONE_CLOSEANI;
    }

    void UpdateStep_WAITDONE_CLOSEANI()
    {
        if (AnimationUtil.IsPlayingAnimation(_Animation, GetAniName_Close()) == false)
        {
            CurStep = InternalStep.COMPLETE;
        }
    }

    void UpdateStep_COMPLETE()
    {
        // The callback is cleared and the step reset before invoking it. A callback that calls
        // PlayAnimation again therefore starts a fresh sequence and is not wiped or invoked twice.
        CallbackEmpty Callback = OnComplete;
        OnComplete = null;

        CurStep = InternalStep.NONE;

        if (Callback != null)
        {
            Callback();
        }
    }
    


    /// <summary>
    /// Each of the open, ping and close names has an Import form and an Expense form followed by
    /// the board position tag, so the prefab's Animation for a position needs those clips.
    /// </summary>
    string GetAniName_Open()
    {
        if (IsImport == true)
        {
            return "ImportMoney_In_" + GameDefine.GetBoardPosTag(BoardPos);
        }
        else
        {
            return "ExpenseMoney_In_" + GameDefine.GetBoardPosTag(BoardPos);
        }
    }

    string GetAniName_Ping()
    {
        if (IsImport == true)
        {
            return "ImportMoney_Ping_" + GameDefine.GetBoardPosTag(BoardPos);
        }
        else
        {
            return "ExpenseMoney_Ping_" + GameDefine.GetBoardPosTag(BoardPos);
        }
    }

    string GetAniName_Close()
    {
        if (IsImport == true)
        {
            return "ImportMoney_Out_" + GameDefine.GetBoardPosTag(BoardPos);
        }
        else
        {
            return "ExpenseMoney_Out_" + GameDefine.GetBoardPosTag(BoardPos);
        }
    }




    /// <summary>
    /// Parents the position-specific prefab under trParent, keeping its local transform, and stores
    /// the board position so clip names match the prefab.
    /// </summary>
    public static UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney CreateComponent(Transform trParent, GameDefine.BoardPosition BoardPos)
    {
        string PrefabName = GetPrefabName(BoardPos);

        GameObject AssetObj = UIUtility.CreateComponent_Ingame(PrefabName);

        GameObject NewObj = UnityEngine.Object.Instantiate(AssetObj);
        NewObj.transform.SetParent(trParent, false);

        UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney comp = NewObj.GetComponent<UIComponent_Main_UnitFrameWindow_PlayerStatus_ChangeMoney>();

        comp.SetBoardPos(BoardPos);
        return comp;
    }

    private static string GetPrefabName(GameDefine.BoardPosition BoardPos)
    {
        return "UIComponent_Main_UnitFrameWindow_PlayerStatus_" + GameDefine.GetBoardPosTag(BoardPos) + "_ChangeMoney";
    }
    
}
