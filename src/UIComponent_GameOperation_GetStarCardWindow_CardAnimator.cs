/*
 * Plays a star card's entrance clip, then holds until a caller asks for the hide. It then plays
 * the exit clip, gives the card to its owner through the game status and flags completion. Awake
 * finds the Card_Backside image, builds a card under CardHolder and registers five ordered steps.
 * SetCardInfo picks the back sprite and fills the face from the player's owned card. StartAni_Get
 * resets the flags and starts the steps. IsAniDone_Get turns true after the entrance.
 * StartAni_Hide releases the waiting step, and IsAniDone_Hide turns true after the give.
 */
using common;
using Singleton.Data;
using System;
using UnityEngine;
using UnityEngine.UI;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/GameOperation_GetStarCardWindow/CardAnimator")]
public class UIComponent_GameOperation_GetStarCardWindow_CardAnimator : MonoBehaviour
{
	public UIComponent_GameOperation_GetStarCardWindow_CardAnimator()
	{
	}

	private void Awake()
	{
		this._RectTR = base.GetComponent<RectTransform>();
		this._Anim = base.GetComponent<Animation>();
		this.HIDEANILENGTH = this._Anim.GetClip("StarCard_Back_Out").length;
		// A child named exactly "Card_Backside" with an Image is required, or Awake throws.
		this._BackSide = base.transform.FindChild("Card_Backside").GetComponent<Image>();
		this.AttachStarCard();
		this.MakeFlowControl();
	}

	private void Update()
	{
		this.FlowControl.UpdateStep();
		this.UpdateHideMoving();
	}

	public void SetCardInfo(long UserID, long StarCardInsanceID)
	{
		this.SetCardBackSprtie(UserID, StarCardInsanceID);
		this._StarCard.SetOwnedStarCard(UserID, StarCardInsanceID);
	}

	public void StartAni_Get()
	{
		// Clearing bAnimStart_Hide is needed; a true value left from a previous run would let the
		// ShowCard step pass at once.
		this.bAnimDone_Get = false;
		this.bAnimStart_Hide = false;
		this.bAnimDone_Hide = false;
		this.FlowControl.PlaySteps(null, false);
	}

	public void StartAni_Hide()
	{
		// Captures the current world position and a full clip-length timer for the hide movement.
		this.HideMovingStartPos = base.transform.position;
		this.HideMovingTime = this.HIDEANILENGTH;
		this.bAnimStart_Hide = true;
	}

	public bool IsAniDone_Get()
	{
		return this.bAnimDone_Get;
	}

	public bool IsAniDone_Hide()
	{
		return this.bAnimDone_Hide;
	}

	private void AttachStarCard()
	{
		GameObject game = UIUtility.CreateComponent_Ingame("UIComponent_StarCard");
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(game);
		this._StarCard = gameObject.GetComponent<UIComponent_StarCard>();
		gameObject.transform.localScale = game.transform.localScale;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.SetParent(this.CardHolder, false);
		gameObject.SetActive(true);
	}

	private void SetCardBackSprtie(long UserID, long StarCardInsanceID)
	{
		GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetPlayer(UserID);
		common.dto.game.star_card ownedStarCard = player.GetStarCard(StarCardInsanceID);
		GDS_ClientDefine.GDS_StarCard gds_StarCard = common.util.singleton<GameDB>.instance.FindStarCard(ownedStarCard.id_db);
		string id = "StarCard_Back";
		// Only black cards get the alternate back; every other card type keeps "StarCard_Back".
		if (gds_StarCard.CardType == GDE_StarCardType.GDE_SCT_BlackCard)
		{
			id = "StarCard_Back_Black";
		}
		this._BackSide.sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, id);
	}

	private void UpdateHideMoving()
	{
	}

	private void MakeFlowControl()
	{
		this.FlowControl.AddStep_WaitAnimDone("PlayGetAni", new CallbackEmpty(this.DoStep_PlayGetAni), this._Anim, "StarCard_Back_In");
		this.FlowControl.AddStep_OneShot("MarkGetAniDone", new CallbackEmpty(this.DoStep_MarkGetAniDone));
		// This step does nothing on entry and holds the flow until StartAni_Hide sets
		// bAnimStart_Hide. If the hide is requested before this step is reached, the step passes
		// immediately.
		this.FlowControl.AddStep_WaitCondition("ShowCard", new CallbackEmpty(this.DoStep_ShowCard), new CallbackConditionChecker(this.CheckCondition_ShowCard));
		this.FlowControl.AddStep_WaitAnimDone("PlayHideAni", new CallbackEmpty(this.DoStep_PlayHideAni), this._Anim, "StarCard_Back_Out");
		this.FlowControl.AddStep_OneShot("MarkHideAniDone", new CallbackEmpty(this.DoStep_MarkHideAniDone));
	}

	private void DoStep_PlayGetAni()
	{
		AnimationUtil.PlayAnimation(this._Anim, "StarCard_Back_In", WrapMode.Once, 1f);
	}

	private void DoStep_MarkGetAniDone()
	{
		this.bAnimDone_Get = true;
	}

	private void DoStep_ShowCard()
	{
	}

	private bool CheckCondition_ShowCard()
	{
		return this.bAnimStart_Hide;
	}

	private void DoStep_PlayHideAni()
	{
		AnimationUtil.PlayAnimation(this._Anim, "StarCard_Back_Out", WrapMode.Once, 1f);
	}

	private void DoStep_MarkHideAniDone()
	{
		// The card is given only after the exit clip finishes. It uses the user and card ids held
		// by the card component from SetOwnedStarCard. The done flag is set after the give, so
		// pollers see completion only once the transfer call has run.
		AbstractGlobalInstance<GameManager>.Get().GameStatus.GiveStarCard(this._StarCard.UserID, this._StarCard.StarCardUID);
		this.bAnimDone_Hide = true;
	}

	[SerializeField]
	public Transform CardHolder;

	protected UIComponent_StarCard _StarCard;

	protected Animation _Anim;

	protected Image _BackSide;

	[SerializeField]
	public AnimationCurve HideMoveSpeedCurve;

	private FlowController_InternalStep FlowControl = new FlowController_InternalStep();

	private bool bAnimDone_Get;

	private bool bAnimStart_Hide;

	private bool bAnimDone_Hide;

	private Vector3 HideMovingStartPos = Vector3.zero;

	private float HideMovingTime;

	private const string GET_STAR_CARD_ANI = "StarCard_Back_In";

	private const string HIDE_STAR_CARD_ANI = "StarCard_Back_Out";

	private float HIDEANILENGTH = 1f;

	private RectTransform _ParentRect;

	private RectTransform _RectTR;
}
