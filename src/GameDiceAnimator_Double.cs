using GameRule;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using common;
using common.def;

/// <summary>
/// 주사위 애니메이션을 제어하는 class
/// </summary>
public class GameDiceAnimator_Double : MonoBehaviour
{
    /// <summary>
    /// 주사위 굴리기 animation의 정보
    /// </summary>
    private class DiceAnimInfo
    {
        public string ClipName;
        public Vector3 FaceUpVector_D1;
        public Vector3 FaceUpVector_D2;

        public DiceAnimInfo(string clipname)
        {
            ClipName = clipname;

            SetFaceUpVectors();
        }

        // anim name에 포함된 주사위 면 값을 파싱하여 각 주사위의 FaceUpVector를 설정한다.
        private void SetFaceUpVectors()
        {
            // The clip name must contain two parenthesised face numbers, for example "(3)(5)",
            // giving die 1 and die 2; if it does not, both vectors stay zero.
            string pattern = @"\((\w+)\)\((\w+)\)";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = r.Match(ClipName);

            if(m.Success)
            {
                GroupCollection groups = m.Groups;
                FaceUpVector_D1 = GetAnimationFaceUpVector(groups[1].Value);
                FaceUpVector_D2 = GetAnimationFaceUpVector(groups[2].Value);
            }
        }

        private Vector3 GetAnimationFaceUpVector(string faceup_note)
        {
            // Faces 1 to 6 map to six axis directions, with opposite faces on opposite vectors: 1
            // and 6, 2 and 5, 3 and 4.
            switch(faceup_note.ToLower())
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
    private List<DiceAnimInfo> _DiceRollingAnimInfos = new List<DiceAnimInfo>();

    private Animation _Animation;

    // 이 컴포넌트를 포함하고 있는 object가 회전되어야 하는 Transform
	private Transform _LocationRotateRoot;

	private GameDiceAnimator_Double.DiceAnimInfo PlayingAnimInfo;

    // 주사위 2개
    private GameDiceHolder[] _DiceHolder = new GameDiceHolder[2];

    // 주사위가 던져졌는가
    private bool bThrowDice = false;

	/// <summary>
	/// The result stays on screen for 1 second after the clip stops, before completion runs.
	/// </summary>
	private const float RESULT_SHOW_TIME = 1.0f;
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
        InitDiceModel_ByHolder(0, diceprefabname);
        InitDiceModel_ByHolder(1, diceprefabname);

        ShowDice(false);
    }

    private void InitDiceModel_ByHolder(int HolderNO, string dice_model_name)
    {
        string path = "Rotate_Dummy/Bip_0" + (HolderNO+1) + "/" + "DiceHolder_" + (HolderNO+1);
        // The prefab must contain Rotate_Dummy/Bip_01/DiceHolder_1 and Bip_02/DiceHolder_2;
        // FindChild returns null otherwise and .gameObject throws.
        GameObject container = transform.FindChild(path).gameObject;

        _DiceHolder[HolderNO]  = container.AddComponent<GameDiceHolder>();
        _DiceHolder[HolderNO].InitDiceModel(dice_model_name, true);            
    }

    /// <summary>
    /// 주사위를 굴리는 애니메이션을 재생한다.
    /// </summary>
    public void Roll(GameDice.ThrowLocation where, int DiceNo1, int DiceNo2, CallbackEmpty callbak)
    {
		// The holders are shown before the clip starts so the first animated frame is visible.
		ShowDice(true);

        // The clip is chosen before SetDiceNo, because the face-up vectors come from the chosen
        // clip's name.
        SelectRollingAnim();

        // 그 방향에서 던지자.
        RotateLocationRoot(where);

        // 애니메이션을 보여주.고.
        PlayRollingAnim();

        SetDiceNo(DiceNo1, DiceNo2);

		SendEventToHolder_StartRolling();

		OnAniComplete = callbak;
		// Without this flag, Process_WAIT_ROLLING_ANI_DONE never moves on, even after the clip
		// stops.
		bThrowDice = true;		// boolean 뽑는 순간 던지는 거임.

		CurStep = InternalStep.WAIT_ROLLING_ANI_DONE;
    }

	/// <summary>
	/// 보여주거나 숨기기
	/// </summary>
	/// <param name="bShow"></param>
	public void ShowDice(bool bShow)
	{
		for (int i = 0; i < _DiceHolder.Length;  i++)
		{
			_DiceHolder[i].gameObject.SetActive(bShow);
		}
	}

	/// <summary>
	/// 주사위 강제로 
	/// </summary>
	public void StopDice()
	{
		// Runs the full completion, ending events, effect removal and callback, at once, from
		// whatever step is current.
		Process_COMPLETE();
	}

    private void SetDiceNo(int DiceNo1, int DiceNo2)
    {
        _DiceHolder[0].SetDiceNumber(PlayingAnimInfo.FaceUpVector_D1, DiceNo1);
        _DiceHolder[1].SetDiceNumber(PlayingAnimInfo.FaceUpVector_D2, DiceNo2);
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

        // xxx roling (1) (2)
        // * (1) (2) 는 최종적으로 윗면에 올 면을 의미한다. 
        // * 6개의 면은 1 ~ 6이며 면에 해당하는 값은...
        //  1 -> up
        //  2 -> -forward
        //  3 -> right
        //  4 -> -right
        //  5 -> forward
        //  6 -> -up
        //  
        // * 따라서 (1) (2) 만 파싱해서 판단하는 것이 아니라 (1) (2)의 값을 이용해서 
        // CurrentRollingAnimInfo를 세팅해 줘야 함

        foreach (AnimationState state in _Animation)
        {
            string clipname = state.name;
            _DiceRollingAnimInfos.Add(new DiceAnimInfo(clipname));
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
            // The dice root is turned about Z in steps of 90 degrees from a 45 degree base, one
            // step per corner; LB is -45.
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

	#region DiceHolder
	// 주사위가 구르기 시작했다는 Event를 각 홀더에게 전달
	private void SendEventToHolder_StartRolling()
	{
		_DiceHolder[0].OnEvt_RollingStart();
		_DiceHolder[1].OnEvt_RollingStart();
	}

	// 주사위가 구르기 끝났다는 Event를 각 홀더에게 전달
	private void SendEventToHolder_EndRolling()
	{
		_DiceHolder[0].OnEvt_RollingEnd();
		_DiceHolder[1].OnEvt_RollingEnd();
	}

	// Event from Animation
	public void OnGroundDice(int dice_idx)
	{
		// Any index other than 0 is routed to the second die.
		if (dice_idx == 0)
		{
			_DiceHolder[0].OnEvt_OnGround();
		}
		else
		{
			_DiceHolder[1].OnEvt_OnGround();
		}
	}
	#endregion // DiceHolder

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
		// 1초간 결과 보여준다.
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
