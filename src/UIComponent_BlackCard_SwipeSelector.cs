/*
 * Shows up to five cards in a horizontal carousel that the user drags to change which card sits,
 * enlarged, in the centre. ReadyAllCards looks up a card's evolve entries in the game database,
 * assigns each one to a pre-instantiated card and activates as many cards as there are entries.
 * Each frame the state machine advances a signed ratio from touch or mouse input, and every card
 * is interpolated between precomputed slot layouts by that ratio. The centre card then gets a
 * brief pulse scale, and sibling order is re-sorted when the move direction changes. When a move
 * completes, the selected index steps by one in the moved direction or stays, and the registered
 * callback fires on a step.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using protocol.game;
using common.def;

public class UIComponent_BlackCard_SwipeSelector : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	////// 
	// Develper Setteing 
	private const float CARD_GAP = 1.0f;
	/// <summary>
	/// Scale of the centre card; side cards use NOT_SELECTED_CARD_SCALE, and both feed the
	/// precomputed slot positions.
	/// </summary>
	private const float SELECTED_CARD_SCALE = 1.1f;
	private const float NOT_SELECTED_CARD_SCALE = 0.8f;
	



	protected RectTransform HolderRect = null;
	private  float HolderRect_OriginHeight = 0.0f;

	/// <summary>
	/// Replaced in Awake by the first card's width plus CARD_GAP; all slot positions and drag
	/// ratios are measured in this unit.
	/// </summary>
	private      float CARD_WIDTH = 300.0f;

	/// <summary>
	/// Fixed pool of five cards; the slot tables in AllMoveTransitionData are built for one to five
	/// cards to match.
	/// </summary>
	protected  UIComponent_StarCard_L[] CachedBlackCardList = new UIComponent_StarCard_L[5];
	private List<int> _AllPromotionBlackCardList = new List<int>();


	private 	int CurrentCardCount            = 0;
	/// <summary>
	/// Card index shown in the centre slot; -1 until ReadyCards or SetCurrentSelectedStarCardID
	/// sets it.
	/// </summary>
	private     int CurrentSelectedCardIdx      = -1; 
	/// <summary>
	/// Fraction of a card width the row is shifted: positive moves each card toward the slot on its
	/// right (the rightmost wraps to the left end), negative the other way, and ±1 is a full
	/// one-slot move.
	/// </summary>
	private 	float CurrentMoveRatio			= 0.0f;
	/// <summary>
	/// Added to the centre card's scale each frame during the completion pulse.
	/// </summary>
	private 	float SelectedCardExtraScale	= 0.0f; 

	// Event handler
	protected CallbackEmpty OnSwipeComplete;

	// Drag & Swipe System
	private const float CHECK_DRAG_TIME			= 0.2f; // 이 시간 이상으로 누르고 있으면 드래그로 인식 해야한다.
	private const float CHECK_SWIPE_TIME		= 0.19f;  // 이 시간 이하로 누르고 있으면 스웨이프로 인식 해야한다.
	private const float MIN_SWIPE_DISTANCE		= 0.1f; // 이 길이 이상 스웨이프되어야만 정상적인 스웨이프로 간주한다. ( 서버기준. PC에서는 수치확인안됨 )


	private bool IsPressed = false; // Unlity Tuoch Count를 직접 세기 위한 FLag
	private float StartPressedTime = 0.0f;

	/// <summary>
	/// Sign of CurrentMoveRatio at the last depth sort; starting at -1 forces a sort on the first
	/// frame while the ratio is 0.
	/// </summary>
	private float MoveRatioSign_LastDepthControl = -1.0f;
	private float CurrentMoveRatioVel = 0.0f;

	private Vector3 CurrentPointDownPos = Vector3.zero;

	/// <summary>
	/// Start and end ratio of the current eased move; AUTOMOVE_TO also records which way the last
	/// move went and is read again by COMPLETE and OnPointerDown.
	/// </summary>
	private float AUTOMOVE_FROM, AUTOMOVE_TO;
	private float AUTOMOVETIME;
	private const float AUTOMOVESPEED = 4.0f;

	private Vector3 JustBeforeDragPos = Vector3.zero;
	/// <summary>
	/// Drag ratio at which a held drag hands over to the automatic move; also reused as the alpha
	/// of the side cards.
	/// </summary>
	private const float DRAG_TO_AUTO_MOVE_RATIO = 0.7f; 
	/// <summary>
	/// After release, a ratio beyond ±0.35 finishes the move to the neighbouring card, anything
	/// less springs back to 0.
	/// </summary>
	private const float DRAG_THRESHOLD = 0.35f;

	private FlowController_State FlowControl = new FlowController_State();

	// Transit Move System
	private class MoveTransitionData
	{
		/// <summary>
		/// Per-slot scale, position and alpha for one card count, with slots ordered left to right
		/// and MidIndex as the centre slot.
		/// </summary>
		public Vector3[] CardMoveTransition_Scale;
		public Vector3[] CardMoveTransition_Pos;
		public float[]		CardMoveTransition_Alpha;
		public int				MidIndex;

		public void MakeAllArray(int count, float notSelectedCardScale, float selectedCardScale, float cardWidth)
		{
			// Even counts are rounded up to the next odd number so there is a single centre slot;
			// for 4 cards five slots are laid out.
			if(count % 2 == 0)
			{
				count++;
			}
			CardMoveTransition_Scale = new Vector3[count];
			CardMoveTransition_Pos 	 = new Vector3[count];
			CardMoveTransition_Alpha = new float[count];
			
			MidIndex = count / 2;
			if( count % 2 == 0)
			{
				MidIndex = count/2 -1;
			}

			// Total row width is the centre card at selected scale plus the others at side scale;
			// halving and negating it centres the row on 0.
			float StartOffset = (CardMoveTransition_Scale.Length -1) * notSelectedCardScale * cardWidth + SELECTED_CARD_SCALE * cardWidth; 
			StartOffset *= -0.5f;
			// For 3 slots and width W: StartOffset is -1.35W, giving positions -0.95W, 0 and
			// 0.95W, so the row is symmetric about the centre card.
			for(int i=0; i<count; i++)
			{
				if( i < MidIndex )
				{
					CardMoveTransition_Scale[i] = notSelectedCardScale * (Vector3.one);
					float Magic = (i+0.5f) * notSelectedCardScale * cardWidth;
					CardMoveTransition_Pos[i]   = (Magic + StartOffset) * Vector3.right;
					CardMoveTransition_Alpha[i]   = DRAG_TO_AUTO_MOVE_RATIO;
				}
				else if( i > MidIndex )
				{
					CardMoveTransition_Scale[i] = notSelectedCardScale * (Vector3.one);
					// Cards right of centre are shifted past the wider centre card, so one
					// side-card width is swapped for the selected width.
					float Magic = (i-0.5f) * notSelectedCardScale * cardWidth + selectedCardScale * cardWidth;
					CardMoveTransition_Pos[i]   = (Magic + StartOffset) * Vector3.right;
					CardMoveTransition_Alpha[i]   = DRAG_TO_AUTO_MOVE_RATIO;
				}
				else
				{
					CardMoveTransition_Scale[i] = SELECTED_CARD_SCALE * (Vector3.one);
					float Magic = (i*notSelectedCardScale*cardWidth) + 0.5f * (selectedCardScale*cardWidth);

					CardMoveTransition_Pos[i] = (Magic + StartOffset)* Vector3.right ;
					CardMoveTransition_Alpha[i]   = 1.0f;
				}
			}

		}

		
	
	}

	private List<MoveTransitionData> AllMoveTransitionData = new List<MoveTransitionData>();
	private List<CardSortingData> TmpArrayCardSortData = new List<CardSortingData>();

	private void Awake()
	{
		HolderRect				= GetComponent<RectTransform>();
		HolderRect_OriginHeight = HolderRect.sizeDelta.y;

		CacheAllStarcards();
		// Must follow CacheAllStarcards, which creates the card read here, and precede
		// MakeMoveTransition, which bakes this width into every slot position.
		CARD_WIDTH = CachedBlackCardList[0].GetStarCardWidth() + CARD_GAP; 


		MakeMoveTransition();
		MakeFlowControl();

	}

	private void Update() 
	{
		// Order matters: the state updates the ratio, ApplyMoveTransition overwrites each card's
		// scale, the pulse is then added on top, and depth is sorted last.
		FlowControl.UpdateState();
		ApplyMoveTransition();
		UpdateCardSelectedScaleAni();
		ControlAllCardDepth();
	}


	public void SetEventHandler(CallbackEmpty handler)
	{
		OnSwipeComplete = handler;
	}

	public void SetCurrentSelectedStarCardID(long StarCardInstID)
	{
		for(int i=0; i<CurrentCardCount; i++)
		{
			// Only active cards are searched; if none matches, the selection is left as it was.
			bool bFind = CachedBlackCardList[i].GetStarCardInstID() == StarCardInstID;
			if(bFind)
			{
				CurrentSelectedCardIdx = i;
				break;
			}
		}
	}		

	public int    GetCurrentSelectedStarCardID()
	{
		// Requires a valid selection; the -1 held before any cards are readied is not a usable
		// index.
		return CachedBlackCardList[CurrentSelectedCardIdx].GetStarCardInstID();
	}


	public void 	ReadyAllCards(int starcardID)
	{
		SetAllPromotionBlackCard(starcardID);
	}

	private void ReadyCards(int cardCount, int selectCardIndex)
	{
		CurrentCardCount = cardCount; 
		CurrentSelectedCardIdx = selectCardIndex; 

		// Every pooled card is toggled so only the first cardCount are visible.
		for(int i=0; i<CachedBlackCardList.Length; i++)
		{
			if(i < CurrentCardCount)
			{
				CachedBlackCardList[i].gameObject.SetActive(true);
			}
			else
			{
				CachedBlackCardList[i].gameObject.SetActive(false);
			}
		}

	}
		

	// Caching Method
	private void CacheAllStarcards()
	{
		GameObject prefabCard = UIUtility.CreateComponent_OutGame("UIComponent_StarCard_L"); 

		
		for(int i=0; i<CachedBlackCardList.Length; i++)
		{
			GameObject newCardObj = GameObject.Instantiate(prefabCard);
			CachedBlackCardList[i] = newCardObj.GetComponent<UIComponent_StarCard_L>();
			
			newCardObj.transform.localScale = Vector3.one;
			newCardObj.transform.localPosition = Vector3.zero;
			
			// worldPositionStays false keeps the zero position and unit scale as local values
			// under the holder.
			newCardObj.transform.SetParent(HolderRect, false);
			
			newCardObj.SetActive(false);
		}


	}	

	private void SetAllPromotionBlackCard(int starcardID)
	{
		// If no card has this ID, nothing changes and the previously readied cards stay in place.
		var starcard = common.GameDB.instance.FindStarCard( starcardID);
		if(starcard != null)
		{
			List<GDS_ClientDefine.GDS_StarCardEvolve> starcardEvolves = new List<GDS_ClientDefine.GDS_StarCardEvolve>();
			starcardEvolves = common.GameDB.instance.FindStarCardEvolve(starcard.EvolveID);



			_AllPromotionBlackCardList.Clear();
	
			for(int i =0; i < starcardEvolves.Count; i++)
			{
				_AllPromotionBlackCardList.Add(starcardEvolves[i].StarCardID);
			}			

			for(int i=0; i< _AllPromotionBlackCardList.Count; i++)
			{
				// Only the first five entries fit the pool; any further entry is logged as an
				// error and not shown.
				if(i < CachedBlackCardList.Length)
					CachedBlackCardList[i].SetNotOwnedStarCard(_AllPromotionBlackCardList[i], GDE_StarCardGrade.GDE_SCG_C);
				else
					common.log.error("************* Check Logic !!!!");
				
			}
			
			// Selection starts at the first entry.
			int cardCount = Mathf.Min(_AllPromotionBlackCardList.Count, CachedBlackCardList.Length);
			int selectCardIdx = 0;
			ReadyCards(cardCount  , selectCardIdx);


		}

	}



	// Transit System	
	private void ApplyMoveTransition()
	{
		// Each card moves from its own slot toward the slot held by its neighbour index, so at
		// ratio 1 every card has moved exactly one slot; i+1 and i-1 wrap through the modulo in
		// ConvertCardIndexToCurrentMoveTransitionIndex.
		float Ratio = Mathf.Abs(CurrentMoveRatio);
		
		for(int i=0; i<CurrentCardCount; i++)
		{
			if(CurrentMoveRatio > 0.0f)
			{
				CachedBlackCardList[i].transform.localScale = Vector3.Lerp(GetCardCurrentTr_Scale(i), GetCardCurrentTr_Scale(i+1), Ratio);
				CachedBlackCardList[i].transform.localPosition = Vector3.Lerp(GetCardCurrentTr_Pos(i), GetCardCurrentTr_Pos(i+1), Ratio);
				CachedBlackCardList[i].GetStarCardCanvasGroup().alpha = Mathf.Lerp(GetCardCurrentTr_Alpah(i), GetCardCurrentTr_Alpah(i+1), Ratio);
				
			}
			else if(CurrentMoveRatio < 0.0f)
			{
				CachedBlackCardList[i].transform.localScale = Vector3.Lerp(GetCardCurrentTr_Scale(i), GetCardCurrentTr_Scale(i-1), Ratio);
				CachedBlackCardList[i].transform.localPosition = Vector3.Lerp(GetCardCurrentTr_Pos(i), GetCardCurrentTr_Pos(i-1), Ratio);
				CachedBlackCardList[i].GetStarCardCanvasGroup().alpha = Mathf.Lerp(GetCardCurrentTr_Alpah(i), GetCardCurrentTr_Alpah(i-1), Ratio);
				
			}
			else
			{
				CachedBlackCardList[i].transform.localScale = GetCardCurrentTr_Scale(i);
				CachedBlackCardList[i].transform.localPosition = GetCardCurrentTr_Pos(i);
				CachedBlackCardList[i].GetStarCardCanvasGroup().alpha = GetCardCurrentTr_Alpah(i);
			}
		}
	}

	private void ControlAllCardDepth()
	{
		// Update Depth
		float CurrInputSign = 0.0f;
		
		// Only the sign of the ratio matters here, so the sort runs once per change between left,
		// right and rest rather than every frame.
		if( !Mathf.Approximately(CurrentMoveRatio, 0.0f) )
		{
			CurrInputSign = Mathf.Sign( CurrentMoveRatio ); 
		}
		
		if(CurrInputSign != MoveRatioSign_LastDepthControl)
		{
			MoveRatioSign_LastDepthControl = CurrInputSign;
			
			TmpArrayCardSortData.Clear();
			for(int i=0; i<CurrentCardCount; i++)
			{
				int extra = 0;
				
				if( CurrentMoveRatio >= 0.0f ) // Move to left
				{
					// Cards on the side the row is moving toward lose a further 5 so they sort
					// behind the others.
					if( GetCardOffsetFromSelectedCard(i) > 0 )
					{
						extra = -5; 
					}
				}
				else // 반대 방향 _
				{
					if( GetCardOffsetFromSelectedCard(i) < 0 )
					{
						extra = -5; 
					}
				}
				
				CardSortingData data = new CardSortingData();
				data.CardIndex = i;
				// The centre card scores 1000 and each slot away costs 10, plus or minus 1 by
				// side; for 3 cards at rest that gives left 989, centre 1000 and right 986, and
				// ascending order puts the centre last, which draws on top in a UI hierarchy.
				data.Depth = GetCardOffsetFromSelectedCard(i) - Mathf.Abs( GetCardOffsetFromSelectedCard(i) ) * 10 + 1000 + extra;
				
				TmpArrayCardSortData.Add (data);
			}
			
			TmpArrayCardSortData.Sort((CardSortingData req1, CardSortingData req2) =>
			                          {
				return req1.Depth.CompareTo(req2.Depth);
			}
			);
			
			for(int i=0; i<TmpArrayCardSortData.Count; i++)
			{
				int CardIndex = TmpArrayCardSortData[i].CardIndex;
				CachedBlackCardList[CardIndex].gameObject.transform.SetSiblingIndex(i);
			}
		}
		
	}
	
	private class CardSortingData
	{
		public int Depth;
		public int CardIndex;
	}

	



	// Flow control System
	private void MakeFlowControl()
	{
		// State names must match the strings passed to ChangeState elsewhere; RESET has only an
		// enter action, which moves straight on to READY.
		FlowControl.AddState("READY", null, State_READY_OnUpdate, null);
		FlowControl.AddState("DRAG", null, State_DRAG_OnUpdate, null);
		FlowControl.AddState("DRAG_AUTO_MOVE", State_DRAG_AUTO_MOVE_OnEnter, State_DRAG_AUTO_MOVE_OnUpdate , null);
		FlowControl.AddState("SWIPE", State_SWIPE_OnEnter, State_SWIPE_OnUpdate, null);
		FlowControl.AddState("COMPLETE", State_COMPLETE_OnEnter, State_COMPLETE_OnUpdate, null);
		FlowControl.AddState("RESET", State_RESET_OnEnter, null, null);
		
		
		
	}
	private void State_READY_OnUpdate()
	{
		if( IsPressed )
		{
			FlowControl.ChangeState("DRAG");
		}
	}
	private void State_DRAG_OnUpdate()
	{
		if(IsPressed)
		{
			Vector3 moveDist = GetInputPos() - CurrentPointDownPos;

			JustBeforeDragPos	=	GetInputPos();
			
			// Target ratio is the horizontal drag distance in card widths; SmoothDamp with 0.05 s
			// smoothing stops the cards snapping to raw input.
			CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, moveDist.x /CARD_WIDTH, ref CurrentMoveRatioVel, 0.05f);

			// Dragging 70% of a card width finishes the move automatically even while the finger
			// is still down.
			if(Mathf.Abs(CurrentMoveRatio) >= DRAG_TO_AUTO_MOVE_RATIO)
			{
				FlowControl.ChangeState("DRAG_AUTO_MOVE");
			}
			
		}
		else
		{
			FlowControl.ChangeState("DRAG_AUTO_MOVE");
		}
	}
	private void State_DRAG_AUTO_MOVE_OnEnter()
	{
		AUTOMOVETIME = 0.0f;
		AUTOMOVE_FROM = CurrentMoveRatio;
		
		if(CurrentMoveRatio < -DRAG_THRESHOLD)
		{
			AUTOMOVE_TO = -1.0f;
		}
		else if(CurrentMoveRatio > DRAG_THRESHOLD)
		{

			AUTOMOVE_TO = 1.0f;
		}
		else
		{
			AUTOMOVE_TO = 0.0f;
		}
	}
	private void State_DRAG_AUTO_MOVE_OnUpdate()
	{
		AUTOMOVETIME += Time.deltaTime;
		// At speed 4 the eased move takes 0.25 s; the last frame sets the exact target so COMPLETE
		// starts from a clean value.
		float amount = AUTOMOVETIME *AUTOMOVESPEED;
		if( amount < 1.0f)
		{
			CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, MoveEase(AUTOMOVE_FROM , AUTOMOVE_TO, amount), ref CurrentMoveRatioVel, 0.05f);
				
		}
		else
		{
			CurrentMoveRatio = AUTOMOVE_TO;
			FlowControl.ChangeState("COMPLETE");
		}
	}
	private void State_SWIPE_OnEnter()
	{

		AUTOMOVETIME = 0.0f;
		AUTOMOVE_FROM = CurrentMoveRatio;
		
		// Direction comes from the input position relative to the last drag sample, not from the
		// current ratio, so this move goes a full card either way.
		if((GetInputPos() - JustBeforeDragPos).x < 0)
		{
			AUTOMOVE_TO = -1.0f;
		}
		else
		{
			AUTOMOVE_TO = 1.0f;
		}
	}
	private void State_SWIPE_OnUpdate()
	{
		AUTOMOVETIME += Time.deltaTime;
		float amount = AUTOMOVETIME *AUTOMOVESPEED;
		if( amount < 1.0f)
		{
			CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, MoveEase(AUTOMOVE_FROM , AUTOMOVE_TO, amount), ref CurrentMoveRatioVel, 0.05f);
		}
		else
		{
			CurrentMoveRatio = AUTOMOVE_TO;
			FlowControl.ChangeState("COMPLETE");
		}
	}
	
	private const float COMPLETE_ANI_LENGTH = 0.2f;
	private const float COMPLETE_ANI_MAX_SCALE = 0.15f;
	private float CompleteAniTime = 0.0f;
	
	private void State_COMPLETE_OnEnter()
	{
		// The ratio is cleared in the same step the selection changes, so the layout snaps back to
		// rest with the new card already centred.
		CurrentMoveRatio = 0.0f;
		
		
		// A positive ratio moved the row right, bringing the previous card into the centre; a zero
		// target changes nothing but still plays the sound.
		if(AUTOMOVE_TO > 0)
		{
			SelectPreCard();
		}
		else if(AUTOMOVE_TO < 0)
		{
			SelectNextCard();
		}		
		CompleteAniTime = 0.0f;
		PlaySound_UI.Play(PlaySound_UI.UISoundType.SLIDE_STARCARD);
	}
	private void State_COMPLETE_OnUpdate()
	{
		// Add Scale Amination when complete.
		CompleteAniTime += Time.deltaTime;
		
		
		
		if(CompleteAniTime >= COMPLETE_ANI_LENGTH)
		{
			SelectedCardExtraScale = 0.0f;
			FlowControl.ChangeState("RESET");
		}
		else
		{
			float scaleMagic = 1.0f / COMPLETE_ANI_LENGTH;
			// PingPong over 0.1 rises to 0.1 at 0.1 s and falls back by 0.2 s; scaled by 5 × 0.15,
			// the pulse peaks at 0.075 extra scale.
			float scaleSize  = Mathf.PingPong(Mathf.Clamp(CompleteAniTime,0.0f, COMPLETE_ANI_LENGTH), 0.1f);
			scaleSize *= scaleMagic * COMPLETE_ANI_MAX_SCALE;
			
			SelectedCardExtraScale = scaleSize ;
		}

	}
	private void State_RESET_OnEnter()
	{
		// Clears the press too, so a finger still held after a move must lift and press again to
		// start the next drag.
		IsPressed = false;
		CurrentPointDownPos = Vector3.zero;
		StartPressedTime = 0.0f;
		CurrentMoveRatio = 0.0f;
		FlowControl.ChangeState("READY");		
	}
	
	
	private static float MoveEase(float start, float end, float val)
	{
		end -= start;                
		// Quadratic ease-out: start + (end - start) · val · (2 - val); from 0.5 to 1 at val 0.5
		// this gives 0.875, already three quarters of the way.
		return -end * val * (val - 2.0f) + start;
	}


	private void UpdateCardSelectedScaleAni()
	{

		if((CurrentSelectedCardIdx >= 0) && (CurrentSelectedCardIdx < CurrentCardCount))

		{
		// Additive, so it relies on ApplyMoveTransition having reset the scale earlier in the same
		// frame.
		CachedBlackCardList[CurrentSelectedCardIdx].transform.localScale += (Vector3.one)* SelectedCardExtraScale	;
		}

	}

	// Interface Methodes

	public void OnPointerDown(PointerEventData eventData)
	{

		IsPressed = true;
		CurrentPointDownPos = GetInputPos();
		StartPressedTime = Time.realtimeSinceStartup;

		// Pressing during an unfinished move commits the selection its target implies and restarts
		// the drag from this press with the ratio at 0.
		if(!Mathf.Approximately(CurrentMoveRatio, 0.0f))
		{
			CurrentMoveRatio = 0.0f;
			SelectedCardExtraScale = 0.0f;
			if(AUTOMOVE_TO > 0)
			{
			SelectPreCard();
			}
			else if(AUTOMOVE_TO < 0)
			{
			SelectNextCard();
			}
			FlowControl.ChangeState("DRAG");
		}
	}


		
	public void OnPointerUp(PointerEventData eventData)
	{
		IsPressed = false;
	}

	private Vector3 GetInputPos()
	{
		// Reads the first touch when one is active, otherwise the mouse position.
		if(Input.touchCount > 0)
		{
			return Input.GetTouch(0).position;
		}
		return Input.mousePosition;
	}

	private void MakeMoveTransition()
	{
		for(int i=1; i<= 5; i++)
		{
			MoveTransitionData TrData = new MoveTransitionData();
			TrData.MakeAllArray(i, NOT_SELECTED_CARD_SCALE, SELECTED_CARD_SCALE, CARD_WIDTH);
			AllMoveTransitionData.Add(TrData);
		}
	}

	private Vector3 GetCardCurrentTr_Scale(int index) 
	{
		// Entry k of the list was built for k+1 cards, so this needs between one and five active
		// cards.
		MoveTransitionData Tr = AllMoveTransitionData[CurrentCardCount -1];
		int CashedTranslationArrayIndex = ConvertCardIndexToCurrentMoveTransitionIndex(Tr, index);
		
		return Tr.CardMoveTransition_Scale[CashedTranslationArrayIndex];
	}
	private Vector3 GetCardCurrentTr_Pos(int index) 
	{
		MoveTransitionData Tr = AllMoveTransitionData[CurrentCardCount -1];
		int CashedTranslationArrayIndex = ConvertCardIndexToCurrentMoveTransitionIndex(Tr, index);
		
		return Tr.CardMoveTransition_Pos[CashedTranslationArrayIndex];
	}
	private float GetCardCurrentTr_Alpah(int index) 
	{
		MoveTransitionData Tr = AllMoveTransitionData[CurrentCardCount -1];
		int CashedTranslationArrayIndex = ConvertCardIndexToCurrentMoveTransitionIndex(Tr, index);
		
		return Tr.CardMoveTransition_Alpha[CashedTranslationArrayIndex];
	}
	
	private int ConvertCardIndexToCurrentMoveTransitionIndex(MoveTransitionData transitionData, int index)
	{
		// Rotates card indexes so the selected card lands on MidIndex; with 3 cards, selection 2
		// and MidIndex 1, card 2 goes to slot 1, card 0 gives -1 and wraps to slot 2, and card 1
		// goes to slot 0.
		int dtMidIndex = transitionData.MidIndex - CurrentSelectedCardIdx;
		int convertedIndex = (index + dtMidIndex) % CurrentCardCount;
		
		if(convertedIndex < 0) 
		{
			convertedIndex = CurrentCardCount + convertedIndex;
		}
		
		return convertedIndex;
	}
	
	private void SelectNextCard()
	{
		while(true)
		{
			// Wraps from the last card to the first.
			CurrentSelectedCardIdx = (CurrentSelectedCardIdx + 1) % CurrentCardCount;
			
			break;
		}
		if(OnSwipeComplete != null)
			OnSwipeComplete();
		
	}
	private void SelectPreCard()
	{
		while(true)
		{
			// C# % keeps the sign of the left operand, so -1 is wrapped by adding the count.
			CurrentSelectedCardIdx = (CurrentSelectedCardIdx - 1) % CurrentCardCount;
			if(CurrentSelectedCardIdx < 0)
			{
				CurrentSelectedCardIdx = CurrentCardCount + CurrentSelectedCardIdx;
				
			}
			
			
			break;
		}
		if(OnSwipeComplete != null)
			OnSwipeComplete();
	}
	private int GetCardOffsetFromSelectedCard(int cardIndex)
	{
		MoveTransitionData transitionData = AllMoveTransitionData[CurrentCardCount -1];
		int CashedTranslationArrayIndex = ConvertCardIndexToCurrentMoveTransitionIndex(transitionData, cardIndex);
		// Negative for cards left of centre, positive to the right, 0 for the selected card.
		return CashedTranslationArrayIndex - transitionData.MidIndex;
	}
	
}
