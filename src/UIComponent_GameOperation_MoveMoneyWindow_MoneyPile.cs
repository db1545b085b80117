/*
 * Drives a money-stack animation through a small state machine advanced each frame. Open plays an
 * in-clip once and rests in READY, ping loops a ping clip, and close stops any clip, plays an
 * out-clip and then deactivates the object. The clip names come from the tag of BoardPos, so each
 * pile plays its own board position's clips. The public methods only set the next step, so a clip
 * starts on the following Update. That is why OpenAnimation activates the object first. DoAni maps
 * the external request enum onto these methods.
 */
using UnityEngine;

[AddComponentMenu("RenneRa/UIComponent/GameOperation_MoveMoneyWindow/MoneyPile")]
public class UIComponent_GameOperation_MoveMoneyWindow_MoneyPile : MonoBehaviour
{
	public UIComponent_GameOperation_MoveMoneyWindow_MoneyPile()
	{
	}

	private void Awake()
	{
		this._Animation = base.GetComponent<Animation>();
		// The pile starts inactive, so Update does nothing until OpenAnimation turns it on.
		base.gameObject.SetActive(false);
	}

	private void Update()
	{
		this.UpdateStep();
	}

	[ContextMenu("1. Open")]
	public void OpenAnimation()
	{
		base.gameObject.SetActive(true);
		// The in-clip is prepared here, but it is actually played by the OPEN step on the next
		// frame.
		AnimationUtil.ReadyAni(this._Animation, this.GetAniName_Open());
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.OPEN;
	}

	[ContextMenu("2. Ping")]
	public void PingAnimation()
	{
		// Setting the step directly means ping can be requested from any state, and it replaces an
		// in-clip that is still being waited on.
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.STARTPING;
	}

	[ContextMenu("3. Stop")]
	public void StopAnimation()
	{
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.CLOSE;
	}

	[ContextMenu("4. StopPing")]
	public void StopPingAnimation()
	{
		// Stopping here leaves CurStep at LOOPPING, which has no handler, so the pile stays idle
		// until a new request.
		AnimationUtil.StopAnimation(this._Animation);
	}

	public void DoAni(UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType type)
	{
		// NONE has no case and does nothing.
		switch (type)
		{
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.OPEN:
			this.OpenAnimation();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.PING:
			this.PingAnimation();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.STOP_PING:
			this.StopPingAnimation();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.DoAniType.CLOSE_ANI:
			this.StopAnimation();
			break;
		}
	}

	/// <summary>
	/// Poses the object at the in-clip's first frame by setting its normalized time to 0 and
	/// sampling once.
	/// </summary>
	private void ReadyAnimation()
	{
		string aniName_Open = this.GetAniName_Open();
		this._Animation[aniName_Open].normalizedTime = Mathf.Clamp01(0f);
		this._Animation.Sample();
	}

	private void UpdateStep()
	{
		// READY, LOOPPING and NONE have no work, so the pile simply idles in those states.
		switch (this.CurStep)
		{
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.OPEN:
			this.UpdateStep_OPEN();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.WAITDONE_OPENANI:
			this.UpdateStep_WAITDONE_OPENANI();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.READY:
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.STARTPING:
			this.UpdateStep_STARTPING();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.CLOSE:
			this.UpdateStep_CLOSE();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.WAITDONE_CLOSEANI:
			this.UpdateStep_WAITDONE_CLOSEANI();
			break;
		case UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.COMPLETE:
			this.UpdateStep_COMPLETE();
			break;
		}
	}

	private void UpdateStep_OPEN()
	{
		// OPEN lasts a single frame: it starts the clip and moves straight on to waiting for it.
		AnimationUtil.PlayAnimation(this._Animation, this.GetAniName_Open(), WrapMode.Once, 1f);
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.WAITDONE_OPENANI;
	}

	private void UpdateStep_WAITDONE_OPENANI()
	{
		if (!AnimationUtil.IsPlayingAnimation(this._Animation, this.GetAniName_Open()))
		{
			this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.READY;
		}
	}

	private void UpdateStep_STARTPING()
	{
		// Loop wrap keeps the ping going until a close request or StopPingAnimation.
		AnimationUtil.PlayAnimation(this._Animation, this.GetAniName_Ping(), WrapMode.Loop, 1f);
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.LOOPPING;
	}

	private void UpdateStep_CLOSE()
	{
		// The looping ping is stopped first so it does not keep playing alongside the out-clip.
		AnimationUtil.StopAnimation(this._Animation);
		AnimationUtil.PlayAnimation(this._Animation, this.GetAniName_Close(), WrapMode.Once, 1f);
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.WAITDONE_CLOSEANI;
	}

	private void UpdateStep_WAITDONE_CLOSEANI()
	{
		if (!AnimationUtil.IsPlayingAnimation(this._Animation, this.GetAniName_Close()))
		{
			this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.COMPLETE;
		}
	}

	private void UpdateStep_COMPLETE()
	{
		// The step is reset to NONE before deactivating, so a later activation does not run
		// COMPLETE again.
		this.CurStep = UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep.NONE;
		base.gameObject.SetActive(false);
	}

	private string GetAniName_Open()
	{
		// Each name is the fixed prefix followed by whatever tag GetBoardPosTag returns for
		// BoardPos.
		return "MoneyStack_In_" + GameDefine.GetBoardPosTag(this.BoardPos);
	}

	private string GetAniName_Ping()
	{
		return "MoneyStack_Ping_" + GameDefine.GetBoardPosTag(this.BoardPos);
	}

	private string GetAniName_Close()
	{
		return "MoneyStack_Out_" + GameDefine.GetBoardPosTag(this.BoardPos);
	}

	[SerializeField]
	public GameDefine.BoardPosition BoardPos;

	private Animation _Animation;

	private UIComponent_GameOperation_MoveMoneyWindow_MoneyPile.InternalStep CurStep;

	private const float MONEY_PING_ANI_TIME = 1f;

	public enum DoAniType
	{
		NONE,
		OPEN,
		PING,
		STOP_PING,
		CLOSE_ANI
	}

	/// <summary>
	/// The normal order is OPEN, WAITDONE_OPENANI, READY, then STARTPING and LOOPPING, then CLOSE,
	/// WAITDONE_CLOSEANI, COMPLETE and back to NONE.
	/// </summary>
	private enum InternalStep
	{
		NONE,
		OPEN,
		WAITDONE_OPENANI,
		READY,
		STARTPING,
		LOOPPING,
		CLOSE,
		WAITDONE_CLOSEANI,
		COMPLETE
	}
}
