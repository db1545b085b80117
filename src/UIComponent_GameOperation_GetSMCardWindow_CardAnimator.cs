/*
 * Plays a card-back entrance clip, holds for one second, then plays the exit clip while moving the
 * card from its current spot toward the SM card slot of the board's RB player card. At the end it
 * raises a done flag. Awake reads the exit clip length, builds a card instance under CardHolder
 * and registers four ordered steps. SetCardInfo fills the card face and picks the back sprite by
 * card type. StartAni resets the flags and position and starts the steps. Callers poll IsAniDone
 * to learn when the whole sequence has finished.
 */
using common;
using common.util.game;
using Singleton.Data;
using System;
using UnityEngine;
using UnityEngine.UI;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/GameOperation_GetSMCardWindow/CardAnimator")]
public class UIComponent_GameOperation_GetSMCardWindow_CardAnimator : MonoBehaviour
{
	public UIComponent_GameOperation_GetSMCardWindow_CardAnimator()
	{
	}

	private void Awake()
	{
		this._Anim = base.GetComponent<Animation>();
		// The exit clip length becomes the movement duration, so the move and the clip end
		// together. The field's initial value of 1 is replaced here.
		this.HIDE_ANI_LENGTH = this._Anim.GetClip("SMCard_Back_Out").length;
		this._RectTR = base.GetComponent<RectTransform>();
		this.AttachSMCard();
		this.MakeFlowControl();
	}

	private void Update()
	{
		this.FlowControl.UpdateStep();
		this.UpdateHideMoving();
	}

	public void SetCardInfo(long UserID, int SMCardID)
	{
		this._SMCard.SetSMCard(SMCardID, null);
		GDS_ClientDefine.GDS_SMCard card = common.util.singleton<GameDB>.instance.FindSMCard(SMCardID);
		this.SetCardBackSprite(card.CardType);
	}

	public void StartAni()
	{
		this.bAnimDone = false;
		this.bAnimStart_Hide = false;
		this.FlowControl.PlaySteps(null, false);
		// Resetting to the origin matters because a previous run's move left the card at the slot.
		this._RectTR.localPosition = Vector3.zero;
	}

	public bool IsAniDone()
	{
		return this.bAnimDone;
	}

	private void AttachSMCard()
	{
		GameObject game = UIUtility.CreateComponent_Ingame("UIComponent_SMCard");
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(game);
		this._SMCard = gameObject.GetComponent<UIComponent_SMCard>();
		gameObject.transform.localScale = game.transform.localScale;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.SetParent(this.CardHolder, false);
		gameObject.SetActive(true);
	}

	private void SetCardBackSprite(GDE_SMCardType smtype)
	{
		string id = string.Empty;
		if (smtype == GDE_SMCardType.GDE_SMCARD_CEO)
		{
			id = "SMCard_Back_CEO";
		}
		else if (smtype == GDE_SMCardType.GDE_SMCARD_Lucky)
		{
			id = "SMCard_Back_Luck";
		}
		else if (smtype == GDE_SMCardType.GDE_SMCARD_Unlucky)
		{
			id = "SMCard_Back_UnLuck";
		}
		this.SMCardBackImage.sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, id);
	}

	private void MakeFlowControl()
	{
		// The steps run in order: entrance clip, a one-second hold, exit clip with movement, then
		// the done flag.
		this.FlowControl.AddStep_WaitAnimDone("PlayGetAni", new CallbackEmpty(this.DoStep_PlayGetAni), this._Anim, "SMCard_Back_In");
		this.FlowControl.AddStep_WaitTime("ShowCard", null, 1f);
		this.FlowControl.AddStep_WaitAnimDone("PlayHideAni", new CallbackEmpty(this.DoStep_PlayHideAni), this._Anim, "SMCard_Back_Out");
		this.FlowControl.AddStep_OneShot("MarkAnimDone", new CallbackEmpty(this.DoStep_MarkAnimDone));
	}

	private void DoStep_PlayGetAni()
	{
		AnimationUtil.PlayAnimation(this._Anim, "SMCard_Back_In", WrapMode.Once, 1f);
	}

	private void DoStep_PlayHideAni()
	{
		this.bAnimStart_Hide = true;
		// The start point is captured in world space because the lerp below works in world space
		// before converting to local.
		this.HideMovingStartPos = this._RectTR.position;
		this.HideMovingTime = this.HIDE_ANI_LENGTH;
		AnimationUtil.PlayAnimation(this._Anim, "SMCard_Back_Out", WrapMode.Once, 1f);
	}

	private void DoStep_MarkAnimDone()
	{
		this.bAnimDone = true;
	}

	private void UpdateHideMoving()
	{
		// Movement runs only between the start of the hide step and the final step setting
		// bAnimDone.
		if (this.bAnimStart_Hide && !this.bAnimDone)
		{
			this.HideMovingTime -= Time.deltaTime;
			// Example: with a 0.5 s clip and 0.2 s elapsed, 0.3 s remains and t = 1 - 0.3/0.5 =
			// 0.4. The clamp holds t at 1 once the timer goes negative, and the curve then
			// reshapes this linear progress.
			float t = Mathf.Clamp01(1f - this.HideMovingTime / this.HIDE_ANI_LENGTH);
			float t2 = this.HideMoveSpeedCurve.Evaluate(t);
			MapObject_PlayerCard mapObject_PlayerCard = AbstractGlobalInstance<GameMapManager>.Get().GetMapObject_PlayerCard(GameDefine.BoardPosition.RB);
			// The parent rect is looked up once, on the first moving frame, and reused after that.
			if (null == this._ParentRect)
			{
				this._ParentRect = base.transform.parent.GetComponent<RectTransform>();
			}
			// The target is read every frame, so the card keeps heading for the slot even if the
			// slot moves.
			Vector3 position = Vector3.Lerp(this.HideMovingStartPos, mapObject_PlayerCard.GetSMCardPosition(), t2);
			this._RectTR.localPosition = UIUtility.WorldPosToLocalPointInRect(position, this._ParentRect, Vector2.zero);
		}
	}

	[SerializeField]
	public Transform CardHolder;

	[SerializeField]
	public Image SMCardBackImage;

	protected UIComponent_SMCard _SMCard;

	/// <summary>
	/// Maps linear time progress (0 to 1) to the fraction used between the start point and the
	/// slot.
	/// </summary>
	[SerializeField]
	public AnimationCurve HideMoveSpeedCurve;

	private const string GET_SMCARD_ANI = "SMCard_Back_In";

	private const string HIDE_SMCARD_ANI = "SMCard_Back_Out";

	private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

	private bool bAnimDone;

	private Animation _Anim;

	private bool bAnimStart_Hide;

	private Vector3 HideMovingStartPos = Vector3.zero;

	private float HideMovingTime;

	private float HIDE_ANI_LENGTH = 1f;

	private RectTransform _ParentRect;

	private RectTransform _RectTR;
}
