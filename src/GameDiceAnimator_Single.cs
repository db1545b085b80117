using GameRule;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using common;
using common.def;

/// <summary>
/// 주사위 애니메이션을 제어하는 class
/// </summary>
public class GameDiceAnimator_Single : MonoBehaviour
{
    /// <summary>
    /// 주사위 굴리기 animation의 정보
    /// </summary>
    private class DiceAnimInfo_Single
    {
        public string ClipName;
        public Vector3 FaceUpVector_D1;

        public DiceAnimInfo_Single(string clipname)
        {
            ClipName = clipname;

            SetFaceUpVectors();
        }

        // anim name에 포함된 주사위 면 값을 파싱하여 각 주사위의 FaceUpVector를 설정한다.
        private void SetFaceUpVectors()
        {
            // Matches the first parenthesised group in the clip name, for example "(4)"; if there
            // is none, the face-up vector stays zero.
            string pattern = @"\((\w+)\)";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = r.Match(ClipName);

            if (m.Success)
            {
                GroupCollection groups = m.Groups;
                FaceUpVector_D1 = GetAnimationFaceUpVector(groups[1].Value);
            }
        }

        private Vector3 GetAnimationFaceUpVector(string faceup_note)
        {
            switch (faceup_note.ToLower())
            {
                case "1": return Vector3.up;
                case "2": return -Vector3.forward;
                case "3": return Vector3.right;
                case "4": return -Vector3.right;
                case "5": return Vector3.forward;
                case "6": return -Vector3.up;
            }

			log.error("GetAnimationFaceUpVector --- Check " + faceup_note);
            return Vector3.zero;
        }
    }


    private enum InternalStep
    {
        NONE,
        WAIT_ROLLING_ANI_DONE,
        RESULT_SHOW,
        COMPLETE
    }

    // 주사위가 굴러가는 애니메이션 정보
    private List<DiceAnimInfo_Single> _DiceRollingAnimInfos = new List<DiceAnimInfo_Single>();

    private Animation _Animation;

    // 이 컴포넌트를 포함하고 있는 object가 회전되어야 하는 Transform
	private Transform _LocationRotateRoot;

    private GameDiceAnimator_Single.DiceAnimInfo_Single PlayingAnimInfo;

    // 주사위 1개
    private GameDiceHolder _DiceHolder = null;

    // 주사위가 던져졌는가
    private bool bThrowDice = false;

	/// <summary>
	/// Zero hold time: completion starts on the frame after the frame RESULT_SHOW begins adding
	/// time.
	/// </summary>
	private const float RESULT_SHOW_TIME = 0.0f;
	private float ShowingResultTime = 0.0f;

	private CallbackEmpty OnAniComplete;

    private InternalStep CurStep = InternalStep.NONE;
    

    private void Awake()
    {
        _Animation = GetComponent<Animation>();

        SetupAllRollingAnimationInfos();

        SetUpLocationRotateRoot();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateStep();
    }

    public void InitDiceModel(string diceprefabname)
    {
        InitDiceModel_ByHolder(diceprefabname);

        ShowDice(false);
    }

    private void InitDiceModel_ByHolder(string dice_model_name)
    {
        // The prefab must contain this child path; the single die uses only the first holder.
        string path = "Rotate_Dummy/Bip_01/DiceHolder_1";
        GameObject container = transform.FindChild(path).gameObject;

        _DiceHolder = container.AddComponent<GameDiceHolder>();
        _DiceHolder.InitDiceModel(dice_model_name, true);            
    }

    /// <summary>
    /// 주사위를 굴리는 애니메이션을 재생한다.
    /// </summary>
    public void Roll(GameDice.ThrowLocation where, int DiceNo1, CallbackEmpty callbak)
    {
		ShowDice(true);

        SelectRollingAnim();

        // 그 방향에서 던지자.
        RotateLocationRoot(where);

        // 애니메이션을 보여주.고.
        PlayRollingAnim();

        SetDiceNo(DiceNo1);

		SendEventToHolder_StartRolling();

		OnAniComplete = callbak;
		// Without this flag, the wait step never moves on after the clip stops.
		bThrowDice = true;		// boolean 뽑는 순간 던지는 거임.

		CurStep = InternalStep.WAIT_ROLLING_ANI_DONE;
    }

	/// <summary>
	/// 보여주거나 숨기기
	/// </summary>
	/// <param name="bShow"></param>
	public void ShowDice(bool bShow)
	{
        _DiceHolder.gameObject.SetActive(bShow);
	}

    /// <summary>
    /// 주사위 강제로 
    /// </summary>
    public void StopDice()
    {
        // Runs completion at once, firing the callback even when no roll is in progress.
        Process_COMPLETE();
    }

    private void SetDiceNo(int DiceNo1)
    {
        _DiceHolder.SetDiceNumber(PlayingAnimInfo.FaceUpVector_D1, DiceNo1);
    }

    private void SetUpLocationRotateRoot()
    {
        // 이 컴포넌트를 가진 Transform의 자식 중에
        // 주사위가 굴러가야하는 방향으로 회전을 시켜주는 Transform이 존재해야 함
        string path = "Rotate_Dummy";
        _LocationRotateRoot = transform.FindChild(path);
    }

    private void SetupAllRollingAnimationInfos()
    {
        // 충돌 파악은 이벤트로 받는다.

        // xxx roling (1)
        // * (1) 은 최종적으로 윗면에 올 면을 의미한다. 
        // * 6개의 면은 1 ~ 6이며 면에 해당하는 값은...
        //  1 -> up
        //  2 -> -forward
        //  3 -> right
        //  4 -> -right
        //  5 -> forward
        //  6 -> -up

        foreach (AnimationState state in _Animation)
        {
            string clipname = state.name;
            _DiceRollingAnimInfos.Add(new DiceAnimInfo_Single(clipname));
        }
    }

    private void SelectRollingAnim()
    {
        int random_idx = Random.Range(0, _DiceRollingAnimInfos.Count);
        PlayingAnimInfo = _DiceRollingAnimInfos[random_idx];
    }

    private void PlayRollingAnim()
    {
        AnimationUtil.PlayAnimation(_Animation, PlayingAnimInfo.ClipName, WrapMode.Once, 1.5f);
    }

    // where에 따라 FromTarget 뒤집기를..
    private void RotateLocationRoot(GameDice.ThrowLocation loc)
    {
        switch (loc)
        {
            case GameDice.ThrowLocation.LT: _LocationRotateRoot.localRotation = Quaternion.Euler(0, 0, 45f); break;
            case GameDice.ThrowLocation.RT: _LocationRotateRoot.localRotation = Quaternion.Euler(0, 0, 45f + 90f); break;
            case GameDice.ThrowLocation.RB: _LocationRotateRoot.localRotation = Quaternion.Euler(0, 0, 45f + 180f); break;
            case GameDice.ThrowLocation.LB: _LocationRotateRoot.localRotation = Quaternion.Euler(0, 0, 45f - 90f); break;
        }
    }

    private void OnAniDone()
    {
		// animiation event turn off
		bThrowDice = false;

		if (OnAniComplete != null)
		{
			OnAniComplete();
		}
    }

    #region Event
    // Event from Animation
    private void OnGround()
    {
        _DiceHolder.OnEvt_OnGround();
    }
    #endregion // Event


    #region Event for DiceHolder
    // 주사위가 구르기 시작했다는 Event를 홀더에게 전달
    private void SendEventToHolder_StartRolling()
	{
		_DiceHolder.OnEvt_RollingStart();
	}

	// 주사위가 구르기 끝났다는 Event를 홀더에게 전달
	private void SendEventToHolder_EndRolling()
	{
		_DiceHolder.OnEvt_RollingEnd();
	}

    #endregion // Event for DiceHolder

	#region Step process
	private void UpdateStep()
	{
		switch (CurStep)
		{
			case InternalStep.WAIT_ROLLING_ANI_DONE:
				Process_WAIT_ROLLING_ANI_DONE();
				break;
			case InternalStep.RESULT_SHOW:
				Process_RESULT_SHOW();
				break;
			case InternalStep.COMPLETE:
				Process_COMPLETE();
				break;
		}
	}

	private void Process_WAIT_ROLLING_ANI_DONE()
	{
		if (bThrowDice == true)
		{
			string clipname = PlayingAnimInfo.ClipName;

			// 끝났으면 다음 step으로..
			if (_Animation.IsPlaying(clipname) == false)
			{
				ShowingResultTime = 0.0f;
				CurStep = InternalStep.RESULT_SHOW;
			}
		}
	}

	private void Process_RESULT_SHOW()
	{
		// 결과 보여준다.
		ShowingResultTime += Time.deltaTime;
		if (ShowingResultTime > RESULT_SHOW_TIME)
		{
			ShowingResultTime = 0.0f;

			CurStep = InternalStep.COMPLETE;
		}
	}

	private void Process_COMPLETE()
	{
		// event
		SendEventToHolder_EndRolling();
		// The effect is removed before the callback, so code run by the callback does not see a
		// stale dice effect.
		AbstractGlobalInstance<GameDiceManager>.Get().DeleteDiceEffect();
		OnAniDone();

		ShowingResultTime = 0.0f;

		ShowDice(false);

		CurStep = InternalStep.NONE;
	}
	#endregion //Process
}
