/*
 * Shows up to three owned star cards in a row, with the selected card centered and enlarged, and
 * changes the selection by drag or tap. One float, CurrentMoveRatio in [-1,1], drives the motion.
 * The input handlers and the FlowControl states move it, and each frame ApplyMoveTransition blends
 * every card between its current slot and the neighboring slot, using layouts precomputed per card
 * count. When a move reaches ±1, the completion state shifts CurrentSelectedCardIdx by one and
 * resets the ratio to 0, which moves the slot mapping so the cards stay where they are. Sibling
 * order is re-sorted so the selected card draws last, and a short scale bump plays on it after
 * each move.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Runtime.CompilerServices;
using common.def;


// 스와이프로 카드 선택. UI_SwitchCard.prefab 참고.
[AddComponentMenu("RenneRa/UIComponent/StarCard_SwipeSelector")]
public class UIComponent_StarCard_SwipeSelector : MonoBehaviour, 
IPointerDownHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {
	/// <summary>
	/// Swipe states registered in MakeFlowControl; NONE is not registered, and READY has no
	/// handlers, so in READY the selector just waits for a tap or drag.
	/// </summary>
	private enum StateID
	{
		NONE				= 0,
		READY				= 1,
		DRAG				= 2,
		DRAG_AUTO_MOVE		= 3,
		MOVE_LEFT			= 4,
		MOVE_RIGHT			= 5,
		MOVE_DONE_SWIPE		= 6,
		RESET				= 7,
	}

	private const float NOT_SELECTED_CARD_SCALE = 0.8f;
	private const float SELECTED_CARD_SCALE = 1.2f;
	private const float CARD_GAP = 6f;

	/// <summary>
	/// Replaced in Awake by the first cached card's width plus CARD_GAP; every baked layout
	/// position and the drag ratio are measured in this unit.
	/// </summary>
	private float CARD_WIDTH = 300f;

	// Hierarchy의 UIComponent_StarCard 배치가 바뀌므로 초기 높이를 기억해둠
	private RectTransform HolderRect; 
	private float HolderRect_OriginHeight;

	// 스와이프 완료된후 콜백
	protected CallbackEmpty OnSwipeComplete;


	// 보유한 스타카드들 ; Resource.Load하니 비활성된 애들이 다시 비활성화로 떠서 그냥 다 생성해놓고 출력되는 카드를 활성/비활성 시킨다. 
	// total 3 card.
	protected UIComponent_StarCard[] CachedStarCards = new UIComponent_StarCard[3]; 

	// 스와이프로 보여지는 카드의 수(<= CachedStarCards의 Count)
	private int CurrentCardCount;

	// 선택된 카드 idx(전체 카드 기준)
	private int CurrentSelectedCardIdx;

	// 카드가 옆으로 움직이는 비율 [-1,1]
	private float CurrentMoveRatio;

	// 선택된 카드의 보너스 스케일(연출용)
	private float SelectedCardExtraScale;

	private const float CHECK_DRAG_TIME = 0.2f; // 드래그 처리 시작 시간(초)

	private const float CHECK_SWIPE_TIME = 0.19f; // 스와이프 처리 시간(초)

	private const float MIN_SWIPE_DISTANCE = 0.1f;
	/// <summary>
	/// SmoothDamp velocity shared by the drag and all auto-move states, so a hand-off from dragging
	/// to auto-move keeps its current speed.
	/// </summary>
	private float CurrentMoveRatioVel;

	/// <summary>
	/// Start ratio of an auto-move; MOVE_LEFT and MOVE_RIGHT always start from 0, while
	/// DRAG_AUTO_MOVE starts from wherever the drag left the ratio.
	/// </summary>
	private float AUTOMOVE_FROM;
	/// <summary>
	/// Target ratio of the current move; the completion state reads its sign to decide whether the
	/// previous card, the next card or no new card is selected.
	/// </summary>
	private float AUTOMOVE_TO;
	private float AUTOMOVETIME;
	/// <summary>
	/// Eased progress is elapsed time times 4, so every auto-move reaches its target after 0.25 s.
	/// </summary>
	private const float AUTOMOVESPEED = 4f; // 1/4초동안 자동 이동

	private const float DRAG_TO_AUTO_MOVE_RATIO = 0.7f;
	private const float DRAG_THRESHOLD = 0.05f; // 카드 이동 기준 비율



	// Internal 자료구조===================
	private List< long > _AllHoldStarCardInstances = new List<long>();

	/// <summary>
	/// Reused on each depth re-sort so no new list is allocated per sort.
	/// </summary>
	private List<CardSortingData> TmpArrayCardSortData = new List<CardSortingData>(); 
	// TmpArrayCardSortData 정렬 기준 자료구조
	private class CardSortingData
	{
		public int CardIdx;
		public int Depth;
	}
	
	/// <summary>
	/// Sign (-1, 0 or 1) of CurrentMoveRatio at the last sort; since the ratio starts at 0, the
	/// first frame sorts.
	/// </summary>
	private float MoveRatioSign_LastDepthControl = -1f; // CurrentMoveRatio의 Sign이 바껴야 Depth 계산을 다시함...
	// ===================================


	// FlowControl ---------------
	private FlowController_State<StateID> FlowControl = new FlowController_State<StateID>();
	private float CompleteAniTime; // 이동 완료후 애니메이션용
	private const float COMPLETE_ANI_LENGTH = 0.2f; // 이동 완료후 애니메이션하는 시간
	private const float COMPLETE_ANI_MAX_SCALE = 0.15f;

	private Vector2 vPos_DragStarPos = Vector2.zero;
	private Vector2 vPos_Dragging = Vector2.zero;
	// ---------------------------




	// 카드 배치시 이동 변환 값 ------------
	private List< MoveTransitionData > AllMoveTransitionData = new List<MoveTransitionData>(); // index, 1, 2, 3

	/// <summary>
	/// Layout for one card count: index k holds the scale, x position and alpha of the k-th slot
	/// from the left, and MidIdx is the slot of the selected card.
	/// </summary>
	private class MoveTransitionData
	{
		public Vector3[] CardMoveTransition_Scale;	// 카드 이동시 스케일 변환 값
		public Vector3[] CardMoveTransition_Pos;	// 카드 이동시 Pos 변환 값
		public float[] CardMoveTransition_Alpha;	// 카드 이동시 알파값 변환 값
		public int MidIdx;						// 가운데 카드 idx

		public void MakeAllArray(int Count,float NotSelectedCardScale, float SelectedCardScale, float CardWidth)
		{
			CardMoveTransition_Scale = new Vector3[Count];
			CardMoveTransition_Pos = new Vector3[Count];
			CardMoveTransition_Alpha = new float[Count];

			MidIdx = Count / 2;
			// With an even count the selected slot is left of center: two cards give MidIdx 0, so
			// the other card sits on its right.
			if (Count % 2 == 0)
			{
				MidIdx = Count/2 - 1;

			}

			// Half the row's total width, negated, is the left edge. For 3 cards of width W this
			// is -(2·0.8W + 1.2W)/2 = -1.4W, giving x positions -W, 0 and W.
			float Width = (((CardMoveTransition_Scale.Length - 1) * NotSelectedCardScale) * CardWidth) + SELECTED_CARD_SCALE * CardWidth;
			Width *= -0.5f;

			for(int i = 0 ; i < CardMoveTransition_Scale.Length;i++)
			{
				if (i < MidIdx)
				{
					CardMoveTransition_Scale[i] = NotSelectedCardScale *  Vector3.one;

					float Width_2 = (i + 0.5f) * NotSelectedCardScale * CardWidth;
					CardMoveTransition_Pos[i] = (Width_2 + Width) * Vector3.right;
					// Unselected slots get alpha 0.7.
					CardMoveTransition_Alpha[i] = DRAG_TO_AUTO_MOVE_RATIO; // 선택된 것을 제외하고 카드는 약간 투명한것으로 보임
				}
				else if (i > MidIdx)
				{
					CardMoveTransition_Scale[i] = NotSelectedCardScale *  Vector3.one;

					// Right-side slots are shifted by a full selected-card width. With 2 cards:
					// left edge -W, selected slot at -0.4W, right slot at 0.5·0.8W + 1.2W - W =
					// 0.6W.
					float Width_2 = ((i - 0.5f) * NotSelectedCardScale) * CardWidth + SelectedCardScale * CardWidth;
					CardMoveTransition_Pos[i] = (Width_2 + Width) * Vector3.right;
					CardMoveTransition_Alpha[i] = DRAG_TO_AUTO_MOVE_RATIO; // 선택된 것을 제외하고 카드는 약간 투명한것으로 보임
				}
				else
				{
					CardMoveTransition_Scale[i] = SelectedCardScale * Vector3.one;
					CardMoveTransition_Alpha[i] = 1f;

					float Width_2 = (i*NotSelectedCardScale) * CardWidth + 0.5f * SelectedCardScale * CardWidth;
					CardMoveTransition_Pos[i] = (Width_2 + Width) * Vector3.right;
				}
			}


		}
	}
	// -------------------------------

	void Awake()
	{
		HolderRect = GetComponent<RectTransform>();
		HolderRect_OriginHeight = HolderRect.sizeDelta.y;

		CacheAllStarcards();

		// 캐싱된 카드로 카드 폭을 구함.
		CARD_WIDTH = CachedStarCards[0].GetCardWidth()  + CARD_GAP;

		// Positions are baked from CARD_WIDTH, so this must run after the width is measured from
		// card 0, which in turn needs CacheAllStarcards first.
		MakeMoveTransition();
		MakeFlowControl();
	}

	public long GetCurrentSelectedStarCardID()
	{
		// The index refers to CachedStarCards directly; slots only change where a card is drawn,
		// not which card an index names.
		return CachedStarCards[this.CurrentSelectedCardIdx].GetStarCardInstID();
	}

	public void SetCurrentSelectedStarCardID( long StarCardInstID)
	{
		// Only the shown cards are searched; with no match the selection is unchanged. While the
		// ratio is 0, the next frame places the cards straight into their new slots without
		// animation.
		for(int i=0; i<this.CurrentCardCount; ++i)
		{
			if( CachedStarCards[ i ].GetStarCardInstID() == StarCardInstID)
			{
				this.CurrentSelectedCardIdx = i;
				break;
			}
		}



	}

	// Update is called once per frame
	void Update () {
		// Order matters: the state step sets the ratio, ApplyMoveTransition overwrites every
		// card's scale, and only then is the selection bump added, so the bump is not lost.
		FlowControl.UpdateState();
		ApplyMoveTransition();
		UpdateCardSelectedScaleAni();
		ControlAllCardDepth();

	}

	public void SetSwipeCompleteHandler(CallbackEmpty handler)
	{
		OnSwipeComplete = handler;
	}

	public void ReadyAllCards( GamePlayer player, int nDefaultSelectedCardIndex, CallbackEmpty handler = null)
	{
		// Shows min(IDs, 3) cards and always selects card 0.
		SetAllHoldStarCard(player);

		// Replaces any earlier handler, even with null.
		OnSwipeComplete = handler;
	}

	private void ReadyCards(int nCardCount, int nSelectCardIdx)
	{
		CurrentCardCount = nCardCount; // 카드 갯수
		CurrentSelectedCardIdx = nSelectCardIdx;

		// 보이지 않는 카드 비활성화
		for(int i=0; i<CachedStarCards.Length; ++i)
		{
			if (i < CurrentCardCount)
			{
				// Cards beyond the count stay inactive and are skipped by every per-frame loop,
				// which runs only up to CurrentCardCount.
				CachedStarCards[i].gameObject.SetActive(true);
			}	
			else
			{
				CachedStarCards[i].gameObject.SetActive(false);
			}
		}
	}

	private void CacheAllStarcards()
	{
		// One template is created, then cloned per cache slot, so all three cards share the same
		// source.
		GameObject CacheStarCard = UIUtility.CreateComponent_Ingame("UIComponent_StarCard");
		
		for(int i =0 ; i < CachedStarCards.Length; ++i)
		{
			// Clone
			GameObject NewStarCard = GameObject.Instantiate(CacheStarCard);

			CachedStarCards[i] = NewStarCard.GetComponent<UIComponent_StarCard>();

			NewStarCard.transform.localScale = Vector3.one;
			NewStarCard.transform.localPosition = Vector3.zero;
			// worldPositionStays false keeps the scale and position set above relative to
			// HolderRect.
			NewStarCard.transform.SetParent(HolderRect, false);

			NewStarCard.SetActive(false);
		}
		
	}

	// All Cached Card에 다 할당하지 않고 최대 3장 까지 할당
	private void SetAllHoldStarCard(GamePlayer player)
	{
		_AllHoldStarCardInstances.Clear();
		player.GetAllHoldStarCardInstanceIDs(ref _AllHoldStarCardInstances);

		for(int i = 0; i < _AllHoldStarCardInstances.Count; ++i)
		{
			// IDs past the third are not shown; each one only logs an error.
			if ( i < CachedStarCards.Length )
			{
				CachedStarCards[i].SetOwnedStarCard( player.UserID, _AllHoldStarCardInstances[i] );
			}
			else
			{
				common.log.error("************* Check Logic !!!!");
			}
		}

		// Zero IDs hide every card and leave every per-frame loop empty.
		int TotalStarCards = Mathf.Min(_AllHoldStarCardInstances.Count, CachedStarCards.Length);
		ReadyCards(TotalStarCards, 0 ); 
	}

	// 카드들이 옆으로 이동하는 움직임 표현
	// 카드 포지션 중 Pos.X는 CARD_WIDTH, CurrentMoveRatio에 의해 결정됨

	private void ApplyMoveTransition()
	{
		float fStandardRatio = Mathf.Abs( CurrentMoveRatio );
		for(int i= 0 ; i < CurrentCardCount; ++i)
		{
			// A positive ratio moves each card toward the next slot to its right; the card in the
			// last slot wraps to slot 0 across the row. At ratio 1, SelectPreCard decrements the
			// index, which shifts every card's slot by +1, so the layout matches and nothing
			// jumps.
			if (CurrentMoveRatio > 0)
			{
				CachedStarCards[i].transform.localScale = Vector3.Lerp( GetCardCurrentTr_Scale(i), GetCardCurrentTr_Scale(i+1), fStandardRatio ); 
				CachedStarCards[i].transform.localPosition = Vector3.Lerp( GetCardCurrentTr_Pos(i), GetCardCurrentTr_Pos(i+1), fStandardRatio );
				CachedStarCards[i].SelfCG.alpha = Mathf.Lerp(GetCardCurrentTr_Alpah(i), GetCardCurrentTr_Alpah(i+1), fStandardRatio ); 
			}
			else if (CurrentMoveRatio < 0)
			{
				CachedStarCards[i].transform.localScale = Vector3.Lerp( GetCardCurrentTr_Scale(i), GetCardCurrentTr_Scale(i-1), fStandardRatio ); 
				CachedStarCards[i].transform.localPosition = Vector3.Lerp( GetCardCurrentTr_Pos(i), GetCardCurrentTr_Pos(i-1), fStandardRatio );
				CachedStarCards[i].SelfCG.alpha = Mathf.Lerp(GetCardCurrentTr_Alpah(i), GetCardCurrentTr_Alpah(i-1), fStandardRatio ); 
			}
			else
			{
				CachedStarCards[i].transform.localScale = GetCardCurrentTr_Scale(i); 
				CachedStarCards[i].transform.localPosition = GetCardCurrentTr_Pos(i);
				CachedStarCards[i].SelfCG.alpha = GetCardCurrentTr_Alpah(i); 
			}

		}
	}

	// 선택된 카드 연출
	void UpdateCardSelectedScaleAni()
	{
		if (CurrentSelectedCardIdx >= 0 && CurrentSelectedCardIdx < CurrentCardCount)
		{
			// Adds to the scale just set this frame, so the bump does not accumulate across
			// frames.
			CachedStarCards[this.CurrentSelectedCardIdx].transform.localScale += Vector3.one * SelectedCardExtraScale;
		}
	}

	// 카드가 겹칠 때 Depth를 조정해주는 함수.
	// 어차피 선택된 카드가 앞에 있고 나머지는 화면 밖으로 나가니 신경 안써도 되지만 일단 처리. 
	void ControlAllCardDepth()
	{
		float fMoveRatioSign = 0f;

		// 0이라면 부호를 0으로 둠.
		if (!Mathf.Approximately(CurrentMoveRatio, 0f))
		{
			fMoveRatioSign = Mathf.Sign(CurrentMoveRatio);
		}
		
        // fStandardRatio 부호가 바껴야 Depth 조정이 다시 일어남
        if (fMoveRatioSign != MoveRatioSign_LastDepthControl)
        {
            MoveRatioSign_LastDepthControl = fMoveRatioSign;

            TmpArrayCardSortData.Clear();

			for (int i = 0; i < CurrentCardCount; i++)
            {
                int AdditionalMinusDepth = 0;

                // fStandardRatio 가 양수이면, 왼쪽 카드 더 우선순위를 낮춤. 
                if (CurrentMoveRatio >= 0)
                {
                    // With 3 cards, offsets -1, 0 and 1 give depths 989, 1000 and 991. For ratio ≥
                    // 0, the right card, which is the one wrapping across, drops to 986. Ascending
                    // order then puts it first (drawn behind) and the selected card last (drawn on
                    // top).
                    if (GetCardOffsetFromSelectedCard(i) > 0)
                    {
                        AdditionalMinusDepth = -5;
                    }
                }
                else if (GetCardOffsetFromSelectedCard(i) < 0)
                {
                    AdditionalMinusDepth = -5;
                }

                // 정렬 우선순위: [2 Card]  < [3 Card]  < [1 Card -> 선택된 카드]
                // 카드 오프셋: [-1, 0, 1]
                CardSortingData NewInstance = new CardSortingData();
                NewInstance.CardIdx = i;
                NewInstance.Depth = GetCardOffsetFromSelectedCard(i) - Mathf.Abs(GetCardOffsetFromSelectedCard(i)) * 10 + 1000 + AdditionalMinusDepth;

                TmpArrayCardSortData.Add(NewInstance);
            }

            TmpArrayCardSortData.Sort(delegate (CardSortingData req1, CardSortingData req2) { return req1.Depth.CompareTo(req2.Depth); });

            // 오름차순 정렬됨
             for (int i = 0; i < TmpArrayCardSortData.Count; i++)
             {
                 int CardIdx = TmpArrayCardSortData[i].CardIdx;
                // Sibling indices 0..n-1 of HolderRect are set in ascending depth, so later
                // siblings draw over earlier ones.
                CachedStarCards[CardIdx].gameObject.transform.SetSiblingIndex(i);
             }
        }
	}

	private bool ConvertScreenPosToLocalPos(Vector2 vPos, out Vector2 vLocalPos)
	{
		// Converts a screen point into HolderRect's local space, measured from its pivot, through
		// the in-game UI camera; returns false if no point can be computed.
		if ( RectTransformUtility.ScreenPointToLocalPointInRectangle(this.HolderRect, vPos,
		    AbstractGlobalInstance<WindowInGameManager>.Get().UICamera, out vLocalPos))
		{
			return true;
		}
		
		return false;
	}

	private void MakeFlowControl()
	{
		// States are added with the enter, update and exit handlers in that order of arguments.
		FlowControl.AddState( StateID.READY, null, null, null );
		FlowControl.AddState( StateID.DRAG, null, State_DRAG_OnUpdate, null );
		FlowControl.AddState(StateID.MOVE_LEFT, State_MOVE_LEFT_OnEnter, State_MOVE_LEFT_OnUpdate, null);
		FlowControl.AddState(StateID.MOVE_RIGHT, State_MOVE_RIGHT_OnEnter, State_MOVE_RIGHT_OnUpdate, null);

		FlowControl.AddState( StateID.DRAG_AUTO_MOVE, 
		                     State_DRAG_AUTO_MOVE_OnEnter,  State_DRAG_AUTO_MOVE_OnUpdate, null );

		FlowControl.AddState( StateID.MOVE_DONE_SWIPE, State_COMPLETE_OnEnter, State_COMPLETE_OnUpdate, null );
		FlowControl.AddState( StateID.RESET, State_RESET_OnEnter , State_RESET_OnUpdate, null );
	}

	private void State_DRAG_OnUpdate()
	{
		Vector2 DragDelta = this.vPos_Dragging - this.vPos_DragStarPos;

		// The screen-pixel drag offset is divided by the card width to get the target ratio. For
		// example, 153 px of drag over a 306-wide card aims at 0.5, reached with a 0.05 s
		// smoothing time.
		this.CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, DragDelta.x / CARD_WIDTH, ref CurrentMoveRatioVel, DRAG_THRESHOLD);
	}

	private void State_DRAG_AUTO_MOVE_OnEnter()
	{
		AUTOMOVETIME = 0f;
		AUTOMOVE_FROM = CurrentMoveRatio;

        // A drag past 0.05 of a card width finishes the move in that direction. A smaller drag
        // eases back to 0, which selects no new card but still runs the completion sound and bump.
        if (CurrentMoveRatio < -DRAG_THRESHOLD)
        {
            AUTOMOVE_TO = -1f;
        }
        else if (CurrentMoveRatio > DRAG_THRESHOLD)
        {
            AUTOMOVE_TO = 1f;
        }
        else
        {
            AUTOMOVE_TO = 0f;
        }
	}

	private void State_DRAG_AUTO_MOVE_OnUpdate()
	{
		AUTOMOVETIME += Time.deltaTime;

		float fRatio = AUTOMOVETIME * AUTOMOVESPEED;
		if (fRatio < 1f)
		{
            CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, MoveEase(AUTOMOVE_FROM, AUTOMOVE_TO, fRatio), ref CurrentMoveRatioVel, DRAG_THRESHOLD);
		}
		else
		{
			// The ratio is snapped to the exact target so that the completion state sees a clean
			// ±1 or 0.
			CurrentMoveRatio = AUTOMOVE_TO;
			FlowControl.ChangeState(StateID.MOVE_DONE_SWIPE);
		}
	}

	// 카드 이동(스와이프), 좌
	private void State_MOVE_LEFT_OnEnter()
	{
		AUTOMOVETIME = 0f;	
		AUTOMOVE_FROM = 0;
		AUTOMOVE_TO = -1f;
	}
	
	private void State_MOVE_LEFT_OnUpdate()
	{
		AUTOMOVETIME += Time.deltaTime;
		
		float fRatio = AUTOMOVETIME * AUTOMOVESPEED;
		if (fRatio < 1f)
		{
            CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, MoveEase(AUTOMOVE_FROM, AUTOMOVE_TO, fRatio), ref CurrentMoveRatioVel, DRAG_THRESHOLD);
		}
		else
		{
			CurrentMoveRatio = AUTOMOVE_TO;
			FlowControl.ChangeState(StateID.MOVE_DONE_SWIPE);
		}
	}
	
	// 카드 이동(스와이프), 우
	private void State_MOVE_RIGHT_OnEnter()
	{
		AUTOMOVETIME = 0f;	
		AUTOMOVE_FROM = 0;
		AUTOMOVE_TO = 1f;
	}
	
	private void State_MOVE_RIGHT_OnUpdate()
	{
		AUTOMOVETIME += Time.deltaTime;
		
		float fRatio = AUTOMOVETIME * AUTOMOVESPEED;
		if (fRatio < 1f)
		{
            CurrentMoveRatio = Mathf.SmoothDamp(CurrentMoveRatio, MoveEase(AUTOMOVE_FROM, AUTOMOVE_TO, fRatio), ref CurrentMoveRatioVel, DRAG_THRESHOLD);
		}
		else
		{
			CurrentMoveRatio = AUTOMOVE_TO;
			FlowControl.ChangeState(StateID.MOVE_DONE_SWIPE);
		}
	}
	
	
	private void State_COMPLETE_OnEnter()
	{
		CurrentMoveRatio = 0f;
		
		// A rightward move (+1) selects the previous card and a leftward move (-1) the next one; a
		// target of 0 changes nothing and fires no callback.
		if (AUTOMOVE_TO > 0)
		{
			SelectPreCard();
		}
		else if (AUTOMOVE_TO < 0)
		{
			SelectNextCard();
		}
		
		
		CompleteAniTime = 0f;
		
		// 클릭 사운드
		PlaySound_UI.Play(PlaySound_UI.UISoundType.SLIDE_STARCARD, false);
	}
	
	private void State_COMPLETE_OnUpdate()
	{
		CompleteAniTime += Time.deltaTime;
		
		if (CompleteAniTime >= COMPLETE_ANI_LENGTH)
		{
			SelectedCardExtraScale = 0;
			FlowControl.ChangeState(StateID.RESET);
		}
		else
		{			
			float fRaio = 5f;
			float fTargetVt = Mathf.Clamp(CompleteAniTime, 0, COMPLETE_ANI_LENGTH);
			// PingPong over a length of 0.1 rises from 0 to 0.1 at t = 0.1 and falls back to 0 at
			// t = 0.2. Times 5 × 0.15, the extra scale peaks at 0.075.
			float v = Mathf.PingPong(fTargetVt, MIN_SWIPE_DISTANCE);
			float f = v * fRaio * COMPLETE_ANI_MAX_SCALE;
			
			SelectedCardExtraScale = f;
		}
	}
	
	private void State_RESET_OnEnter()
	{
		// READY follows on the next update, so taps are accepted again once the ratio is 0.
		CurrentMoveRatio = 0f;
	}
	
	private void State_RESET_OnUpdate()
	{
		// 다시 사용자 입력 받도록	
		FlowControl.ChangeState(StateID.READY);
	}

	private static float MoveEase (float start, float end, float val)
	{
		// Quadratic ease-out: start + (end - start)·(2v - v²). Halfway through time (v = 0.5), the
		// value has covered 75% of the distance.
		end -= start;
		return -end * val * (val - 2) + start;
	}



	/**
	 *@세부내용	인터페이스 : 사용자 입력
	 **/
	#region

	public void OnPointerDown(PointerEventData eventData)
	{
	}


	public void OnPointerUp(PointerEventData eventData)
	{
		// Taps act only while the ratio is exactly 0, which holds at rest after a move completes.
		// A pointer-up that ends a drag usually finds a nonzero ratio and is ignored here.
		if (CurrentMoveRatio == 0)
		{
			Vector2 vPos = eventData.position;
			Vector2 vLocalPos;
			if (ConvertScreenPosToLocalPos(vPos, out vLocalPos))
			{
				// A tap left of the pivot moves cards right and selects the previous card; a tap
				// right of it selects the next card; exactly 0 does nothing.
				if (vLocalPos.x < 0f)
				{
					FlowControl.ChangeState(StateID.MOVE_RIGHT);
				}
				else if (vLocalPos.x > 0f)
				{
					FlowControl.ChangeState(StateID.MOVE_LEFT);
				}
			}
		}
	}
	
	public void OnBeginDrag(PointerEventData eventData)
	{
		vPos_DragStarPos = eventData.position;
		FlowControl.ChangeState(StateID.DRAG);
	}
	
	public void OnDrag(PointerEventData eventData)
	{
		vPos_Dragging = eventData.position;
	}
	
	public void OnEndDrag(PointerEventData eventData)
	{
        FlowControl.ChangeState(StateID.DRAG_AUTO_MOVE);

        // Positions are cleared so the next drag does not start from stale values.
        vPos_Dragging = Vector2.zero;
        vPos_DragStarPos = Vector2.zero;
	}

	#endregion


	#region 카드 이동(스와이프) 사용자 입력 세부 처리.

	private void MakeMoveTransition()
	{
		// Entry k holds the layout for k+1 cards, so lookups use CurrentCardCount - 1, which needs
		// at least one shown card.
		for(int i = 1; i <= 3 ; i++) // 카드 1장 짜리, 2장 짜리, 3장 짜리 순으로 리스팅
		{
			MoveTransitionData NewInstance = new MoveTransitionData();

			NewInstance.MakeAllArray(i,NOT_SELECTED_CARD_SCALE,SELECTED_CARD_SCALE, CARD_WIDTH);

			AllMoveTransitionData.Add(NewInstance);
		}
	}

	// 카드 이동(스와이프) 이동 비율에 의한 변환값
	private Vector3 GetCardCurrentTr_Scale(int Idx)
	{
		MoveTransitionData Data = AllMoveTransitionData[CurrentCardCount - 1];

		int CardArrayIdx = ConvertCardIndexToCurrentMoveTransitionIndex(Data,Idx);

		return Data.CardMoveTransition_Scale[CardArrayIdx];
	}

	// 카드 이동(스와이프) 이동 비율에 의한 변환값
	private Vector3 GetCardCurrentTr_Pos(int Idx)
	{
		MoveTransitionData Data = AllMoveTransitionData[CurrentCardCount - 1];

		int CardArrayIdx = ConvertCardIndexToCurrentMoveTransitionIndex(Data,Idx);

		return Data.CardMoveTransition_Pos[CardArrayIdx];
	}

	// 카드 이동(스와이프) 이동 비율에 의한 변환값
	private float GetCardCurrentTr_Alpah(int Idx)
	{
		MoveTransitionData Data = AllMoveTransitionData[CurrentCardCount - 1];

		int CardArrayIdx = ConvertCardIndexToCurrentMoveTransitionIndex(Data,Idx);

		return Data.CardMoveTransition_Alpha[CardArrayIdx];
	}

	// Input의 Idx의 카드 배열의 위치 또는 Idx와 CurrentSelectedCardIdx와의 차이에 대한 배열을 구함.
	private int ConvertCardIndexToCurrentMoveTransitionIndex(MoveTransitionData TrData,int Idx)
	{

		// Slot = (card index + MidIdx - selected) mod count, folded to non-negative. With 3 cards
		// and card 2 selected, card 2 goes to slot 1, card 0 to (0 - 1) → 2 (right), and card 1 to
		// slot 0.
		int fDiff = TrData.MidIdx - CurrentSelectedCardIdx;
		int fResult = (Idx + fDiff) % CurrentCardCount;

		if (fResult < 0)
		{
			fResult = CurrentCardCount + fResult;
		}

		return fResult;

	}

	private void SelectNextCard()
	{
		if (CurrentCardCount <= 0)
			return;
		// Wraps from the last shown card to card 0.
		this.CurrentSelectedCardIdx = (this.CurrentSelectedCardIdx + 1) % CurrentCardCount;

		if (null != OnSwipeComplete)
		{
			OnSwipeComplete();
		}
	}
	
	private void SelectPreCard()
	{
		if (CurrentCardCount <= 0)
			return;
		// C# % keeps the sign, so index 0 of 3 gives -1, which is folded to 2.
		this.CurrentSelectedCardIdx = (this.CurrentSelectedCardIdx - 1) % CurrentCardCount;
		if (this.CurrentSelectedCardIdx < 0)
		{
			this.CurrentSelectedCardIdx = CurrentCardCount + this.CurrentSelectedCardIdx;
		}

		if (null != OnSwipeComplete)
		{
			OnSwipeComplete();
		}
	}
	
	// 선택된 카드 기준으로 왼쪽 : -1, 0 -> 선택된 카드, 오른쪽 1
	private int GetCardOffsetFromSelectedCard(int CardIdx)
	{
		MoveTransitionData Data = AllMoveTransitionData[CurrentCardCount - 1];

		int fCardArrayIdx = ConvertCardIndexToCurrentMoveTransitionIndex(Data, CardIdx);
		// With 3 cards this gives -1, 0 or 1; with 2 cards it gives 0 for the selected card and 1
		// for the other.
		return fCardArrayIdx - Data.MidIdx;
	}
	

	#endregion


}
