/*
 * Rolls one die through a state machine advanced every frame. Roll only stores the command and
 * enters WAIT_DELAY; Update counts the delay down and then activates the holder. It plays a random
 * rolling clip for the throw corner and sets the die face from that clip name's suffix. When the
 * clip ends, the callback fires, the result stays visible for 3 seconds, and the holder is told
 * rolling ended, hidden, and the state returns to READY. InitModel must run before a roll, because
 * it creates the holder used by every later step.
 */
using UnityEngine;
using System.Collections.Generic;
using GameRule;
using common;
using Singleton.Data;

public class GameDiceAnimator : MonoBehaviour {

    // Animation Step
    private enum InternalStep
    {
        READY = 0,		// for Roll()
        WAIT_DELAY,     // for Roll()
        ROLLING,        // doing animation
        WAIT_ANI_DONE,  // waiting Animation complete
        RESULT_SHOW,
        DONE
    }

    // this step is using to work.
    private InternalStep CurStep = InternalStep.READY;
    private Animation _Animation;

    /// <summary>
    /// Filled once in Awake by clip-name prefix; PlayRollingAnim indexes these lists, so each
    /// corner that is rolled needs at least one clip.
    /// </summary>
    private List<string> _DiceRollingAnimNames_LT = new List<string>();
	private List<string> _DiceRollingAnimNames_RT = new List<string>();
	private List<string> _DiceRollingAnimNames_LB = new List<string>();
	private List<string> _DiceRollingAnimNames_RB = new List<string>();

	private GameDiceHolder _DiceHolder;

    /// <summary>
    /// Set in _Roll and cleared in OnAniDone; Process_WAIT_ANI_DONE does nothing while it is false.
    /// </summary>
    private bool bThrowDice    = false;     // 주사위 굴러가는 타이밍(애니메이션이 아닌 jbolt가 돌아가는 시점)

    // call when all animation done.
    public delegate void CallbackAniDone();

	private GameDice.ThrowLocation RollCMD_ThrowLoc;
	/// <summary>
	/// Only the starting speed; Process_WAIT_ANI_DONE overwrites the clip speed every frame after
	/// that.
	/// </summary>
	private float AnimSpeed = 2.5f;

	private CallbackAniDone RollCMD_CallbackAniDone;
	/// <summary>
	/// -1 means no pending command; Process_READY waits for a value above 0.
	/// </summary>
	private int RollCMD_DiceResult = -1;

	private string _CurrentRollingAniName = string.Empty;


	// Result Show
	private const float RESULT_SHOW_TIME = 3.0f;
	private float ShowingResultTime = 0.0f;

    public void InitModel(string diceprefabname)
    {
		// dice 정리
		GameObject HolderGO = new GameObject("DiceHolder");
		// The new object is a root, so these local values are world values; SetParent with false
		// keeps them, which puts the holder at this transform's origin.
		HolderGO.transform.localPosition = Vector3.zero;
		HolderGO.transform.localRotation = Quaternion.identity;
		HolderGO.transform.SetParent(this.transform, false);

		_DiceHolder = HolderGO.AddComponent<GameDiceHolder>();
		_DiceHolder.InitDiceModel(diceprefabname, true);

		// GO Active
		_DiceHolder.gameObject.SetActive(false);
    }

	// Roll 명령을 저장하고 지연 대기로 넘어간다. 실제 Roll은 Update에서 처리
	public void Roll(GameDice.ThrowLocation where, int DiceResultNo, float DelayTime, CallbackAniDone callbak)
	{
		// Roll jumps straight to WAIT_DELAY. Example: a DelayTime of 0.5 at a fixed 1/60 s frame
		// expires on the 31st frame, because 0.5 − 30/60 is 0, which is not below 0.
		RollCMD_DelayTime = DelayTime;
		RollCMD_DiceResult = DiceResultNo;
		RollCMD_ThrowLoc = where;
		RollCMD_CallbackAniDone = callbak;

		CurStep = InternalStep.WAIT_DELAY;
	}

	/// <summary>
	/// Stays at float.MaxValue while idle, so WAIT_DELAY can never expire without a Roll.
	/// </summary>
	private float RollCMD_DelayTime = float.MaxValue;

	// 실제 Dice Roll 되는 함수, Update에서 호출
	private void _Roll()
    {
        _DiceHolder.gameObject.SetActive(true);

        // Must come before SetDiceNumber, because it picks the clip name whose suffix
        // GetAnimationFaceUpVector reads.
        PlayRollingAnim(RollCMD_ThrowLoc);

		// Side 정보와 Dice Event
		_DiceHolder.SetDiceNumber(GetAnimationFaceUpVector(), RollCMD_DiceResult);
		_DiceHolder.OnEvt_RollingStart();

		// ON
		bThrowDice = true;
    }

	/// <summary>
	/// Clips that match none of the four prefixes are ignored. For example, "DiceRolling_LT_01{+y}"
	/// goes into the LT list.
	/// </summary>
	private void SetupAllRollingAnimationNames()
	{
		foreach(AnimationState state in _Animation)
		{
			string clipname = state.name;

			if(clipname.StartsWith("DiceRolling_LT"))
			{
				_DiceRollingAnimNames_LT.Add(clipname);
			}
			else if(clipname.StartsWith("DiceRolling_RT")) 
			{
				_DiceRollingAnimNames_RT.Add(clipname);
			}
			else if(clipname.StartsWith("DiceRolling_RB")) 
			{
				_DiceRollingAnimNames_RB.Add(clipname);
			}
			else if(clipname.StartsWith("DiceRolling_LB")) 
			{
				_DiceRollingAnimNames_LB.Add(clipname);
			}
		}
	}

	private void PlayRollingAnim(GameDice.ThrowLocation loc)
	{
		if(loc == GameDice.ThrowLocation.LT)
		{
			// Random.Range with ints excludes the upper bound: with 3 clips, idx is 0, 1 or 2.
			int idx = Random.Range(0, _DiceRollingAnimNames_LT.Count);
			_CurrentRollingAniName = _DiceRollingAnimNames_LT[idx];
		}
		else if(loc == GameDice.ThrowLocation.RT)
		{
			int idx = Random.Range(0, _DiceRollingAnimNames_RT.Count);
			_CurrentRollingAniName = _DiceRollingAnimNames_RT[idx];
		}
		else if(loc == GameDice.ThrowLocation.LB)
		{
			int idx = Random.Range(0, _DiceRollingAnimNames_LB.Count);
			_CurrentRollingAniName = _DiceRollingAnimNames_LB[idx];
		}
		else if(loc == GameDice.ThrowLocation.RB)
		{
			int idx = Random.Range(0, _DiceRollingAnimNames_RB.Count);
			_CurrentRollingAniName = _DiceRollingAnimNames_RB[idx];
		}

		// Play
		AnimationUtil.PlayAnimation(_Animation, _CurrentRollingAniName, WrapMode.Once, AnimSpeed);
	}

    /// <summary>
    /// Animation이 끝난 후 Mgr가 처리할 일들을 하고 상태를 defualt로 셋팅한다.
    /// </summary>
	private void OnAniDone()
    {
		// animiation event turn off
		bThrowDice = false;

        // notify to MGR finish    
        if (RollCMD_CallbackAniDone != null)
		{
            // The callback runs before ClearCMD, so it fires while the command is still in place;
            // ClearCMD then drops the reference.
            RollCMD_CallbackAniDone();
		}

        ClearCMD();
    }

    private void ClearCMD()
    {
		RollCMD_DelayTime = float.MaxValue;
		RollCMD_DiceResult = -1;

        RollCMD_CallbackAniDone = null;

		// Result show time clear
		ShowingResultTime = 0.0f;


		// Emptying the name makes the speed block in Process_WAIT_ANI_DONE skip the frame in which
		// the clip finishes.
		_CurrentRollingAniName = string.Empty;
    }

	private Vector3 GetAnimationFaceUpVector()
	{
		// The suffix names the axis that ends up facing up. For example, a name ending in "{-x}"
		// gives -Vector3.right. An unknown suffix logs an error and yields Vector3.zero.
		if(_CurrentRollingAniName.EndsWith("{+x}"))
		{
			return Vector3.right;
		}
		else if(_CurrentRollingAniName.EndsWith("{-x}"))
		{
			return -Vector3.right;
		}
		else if(_CurrentRollingAniName.EndsWith("{+y}"))
		{
			return Vector3.up;
		}
		else if(_CurrentRollingAniName.EndsWith("{-y}"))
		{
			return -Vector3.up;
		}
		else if(_CurrentRollingAniName.EndsWith("{+z}"))
		{
			return Vector3.forward;
		}
		else if(_CurrentRollingAniName.EndsWith("{-z}"))
		{
			return -Vector3.forward;
		}

		log.error("GetAnimationFaceUpVector --- Check " + _CurrentRollingAniName);
		return Vector3.zero;
	}

    #region Mono
    void Awake()
    {
		// Sets the idle defaults before the first Update, so READY and WAIT_DELAY stay inert until
		// Roll is called.
		ClearCMD();

        _Animation = GetComponent<Animation>();

		SetupAllRollingAnimationNames();
    }

    void Update()
    {
        switch (CurStep)
        {
            case InternalStep.READY:
				Process_READY();
                break;
            case InternalStep.WAIT_DELAY:
				Process_WAIT_DELAY();
                break;  
            case InternalStep.ROLLING:
				Process_ROLLING();
                break;
			case InternalStep.WAIT_ANI_DONE:
				Process_WAIT_ANI_DONE();
				break;
			case InternalStep.RESULT_SHOW:
				Process_RESULT_SHOW();
				break;
			case InternalStep.DONE:
				Process_DONE();
				break;
        }
    }
    #endregion // mono

	#region Step process
	private void Process_READY()
	{
        if (RollCMD_DiceResult <= 0)
            return;

		// go to delay
        CurStep = InternalStep.WAIT_DELAY;
	}

	private void Process_WAIT_DELAY()
	{
		RollCMD_DelayTime -= Time.deltaTime;

		// go to rolling
		if(RollCMD_DelayTime < 0.0f)
		{
			CurStep = InternalStep.ROLLING;
		}
	}

	private void Process_ROLLING()
	{
		// ROLLING lasts exactly one frame: it starts the roll and moves on.
		_Roll();

		// go to wait Aniation end
		CurStep = InternalStep.WAIT_ANI_DONE;
	}

	private void Process_WAIT_ANI_DONE()
	{
		if(bThrowDice == true)
		{
			// 실제 애니메이션 보간이 끝난 시점
			if(_Animation[_CurrentRollingAniName].normalizedTime > 0.98f || !_Animation.IsPlaying(_CurrentRollingAniName))
			{
				OnAniDone();

				// go to next
				CurStep = InternalStep.RESULT_SHOW;
			}

			// Anim이 play중일 때 animation speed 조절
			if(_Animation.isPlaying && !string.IsNullOrEmpty(_CurrentRollingAniName))
			{
				// Slows the roll linearly from speed 4.0 at the start to 1.0 at the end. For
				// example, a normalizedTime of 0.5 gives 4 − 1.5 = 2.5.
				_Animation[_CurrentRollingAniName].speed = 4.0f -  3.0f * _Animation[_CurrentRollingAniName].normalizedTime;
			}
		}
	}

	private void Process_RESULT_SHOW()
	{
		// 3초간 결과 보여준다.
		ShowingResultTime += Time.deltaTime;
		// The comparison is strictly greater than 3 seconds, accumulated from frame deltas.
		if(ShowingResultTime > RESULT_SHOW_TIME)
		{
			ShowingResultTime = 0.0f;

			CurStep = InternalStep.DONE;
		}
	}

	private void Process_DONE()
	{
		ClearCMD();

		ShowingResultTime = 0.0f;

		// event
		_DiceHolder.OnEvt_RollingEnd();
        // Hiding the holder after RollingEnd reverses the SetActive(true) in _Roll for the next
        // roll.
        _DiceHolder.gameObject.SetActive(false);

		CurStep = InternalStep.READY;
	}
	#endregion //Process
}
