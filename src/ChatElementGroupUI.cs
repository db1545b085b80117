/*
 * Lays out one chat message as a row of element widgets inside a parent container, wrapping them
 * onto new lines when they would reach the parent's width. Init clears any previous content and
 * loads one ChatElementUI per ChatElement through ChatDataMgr. Each element is sized against the
 * room left on the current line. The private Align pass then positions them, records the total
 * height on the ChatData and resizes the group's RectTransform. Clear hands the tracked element
 * widgets back to ChatDataMgr and forgets the data, so a pooled group can be reused by calling
 * Init again.
 */
using UnityEngine;
using System.Collections.Generic;
using common.net.msg.game;

[RequireComponent(typeof(RectTransform))]
[DisallowMultipleComponent]
public class ChatElementGroupUI : MonoBehaviour
{
	public RectTransform groupTransform { get; private set; }
	public ChatData chatData { get; private set; }

	public bool autoNextLine { get; private set; }
	private readonly List<ChatElementUI> _elementUIList = new List<ChatElementUI>();
	/// <summary>
	/// Holds the parent's width captured in Init; the wrapping tests in Init and in Align both
	/// compare against it.
	/// </summary>
	private float _maxWidth = 1f;

	void Awake()
	{
		groupTransform = GetComponent<RectTransform>();
	}

	/// <summary>
	/// Returns early on null data without clearing, so in that case the group keeps showing its
	/// previous message.
	/// </summary>
	public void Init(ChatData _data, RectTransform _parent, bool _auto_next_line = true)
	{
		if(_data == null)
			return;

		// Clear only unloads when chatData is still set, so it has to run before chatData is
		// replaced.
		Clear();

		chatData = _data;

		if(chatData == null)
			return;
		
		gameObject.SetActive(true);

		bool IsShownWindow = AbstractGlobalInstance<WindowOutGameManager>.Get().IsShownWindowLobby(RenneRa.Window.WindowID.POPUP_WINDOW_CHATTING);

		_maxWidth = _parent.rect.width;

		autoNextLine = _auto_next_line;

		// Resets the local transform after reparenting so a pooled group starts at the parent's
		// origin with unit scale.
		groupTransform.SetParent(_parent);
		groupTransform.localScale = Vector3.one;
		groupTransform.localRotation = Quaternion.identity;
		groupTransform.localPosition = Vector3.zero;
		groupTransform.anchoredPosition3D = Vector3.zero;

		List<ChatElement> w_list = chatData.elementList;

		if (null == w_list)
			return;

		// startPosX is the x cursor on the current line and width is the room left on it; width is
		// what each new element receives as its maximum width.
		float startPosX = 0.0f;
		float width = _maxWidth;

		for(int i = 0, count = w_list.Count; i < count; ++i)
		{
			ChatElement w_element = w_list[i];
			if(null == w_element)
				continue;
			
			ChatElementUI elementUI = ChatDataMgr.Instance.LoadChatElementUI(w_element.elementType, groupTransform);
			if(null == elementUI)
				continue;

			elementUI.Init(w_element, this, width, chatData.chatType);
			
			// Elements without a Text are not added to _elementUIList, so the Align pass never
			// positions them.
			if(null == elementUI.GetText())
				continue;

			// After the loop, chatText holds the Text of the last element that has one.
			chatData.chatText = elementUI.GetText();

			_elementUIList.Add(elementUI);

			// 1. 한줄이 꽉찼으면, 다음줄로 넘어간다.
			if(startPosX + elementUI.elementTransform.sizeDelta.x >= _maxWidth)
			{
				// 방금 입력한 사이즈가 추가가 돼서 다시 한번 최대길이를 넘겨줬다면 다시 조정
				width = _maxWidth;

				// 내용이 들어가는 element만 maxWidth 값 조정
				if(chatData.chatType == chat_data_type.id.notice)
				{
					// For notices, the wrapped element is limited to the room that was left on the
					// line before the cursor is reset.
					elementUI.SetSizeMaxWidth(width - startPosX);
				}
				else
				{
					elementUI.SetSizeMaxWidth(width);	
				}

				// start 값 다시 초기화
				startPosX = 0f;
			}
				
			// Runs UpdateSize so a MaxWidth changed just above is applied before the element's
			// width is read below.
			elementUI.Align();

			width -= elementUI.elementTransform.rect.width;

			// Example with _maxWidth 300: a User element 80 wide leaves width 220 and moves
			// startPosX to 90 (80 plus the User offset of 10); a following 250-wide string gives
			// 90+250 >= 300, so width returns to 300, its max width is set to 300, and startPosX
			// restarts from 0 to end at 250.
			startPosX += elementUI.elementTransform.sizeDelta.x + elementUI.GetOffset_Right();
		}
		// Positions are assigned only here, after every tracked element has its final size.
		Align();
	}

	/// <summary>
	/// Second pass: walks the tracked elements with a position cursor and grows height to the
	/// lowest line bottom reached.
	/// </summary>
	private void Align()
	{
		if(_elementUIList != null)
		{
			Vector2 moveValue = Vector2.zero;
			float width = 1f, height = 1f;

			int count = _elementUIList.Count;
			
			for(int i = 0; i < count; ++i)
			{
				ChatElementUI current = _elementUIList[i];
				if(null == current)
					continue;
				
				if(moveValue.x + current.elementTransform.sizeDelta.x >= _maxWidth)
				{					
					if(i > 1)
					{
						Vector2 w_prevRectSize = _elementUIList[i-1].elementTransform.rect.size;
						
						moveValue.x = 0f;
						moveValue.y -= w_prevRectSize.y;
					}
				}

				// 코멘트 중앙 정렬 (중앙에생성하고 왼쪽으로 사이즈의 0.5배 이동)
				if(chatData.chatType == chat_data_type.id.notice && current.chatElementType == ChatElementType.String)
				{
					// Notice strings are shifted toward the middle: with _maxWidth 300 and a
					// 100-wide text, x moves by -150+50 = -100.
					moveValue.x += -_maxWidth * 0.5f + (current.elementTransform.rect.width * 0.5f);
					current.elementTransform.anchoredPosition = moveValue;
				}
				else
				{
					current.elementTransform.anchoredPosition = moveValue;
				}
				
				Rect w_rect = current.elementTransform.rect;
				
				moveValue.x += w_rect.width;
				moveValue.x += current.GetOffset_Right();
				
				if(width < moveValue.x)
					width = moveValue.x;
				
				// height is measured from the top down to the element's bottom edge; it starts at
				// 1, so an empty group is still 1 high.
				float temp = Mathf.Abs(moveValue.y) + current.elementTransform.sizeDelta.y;
				if(temp > height)
					height = temp;

				// TotalHeight is rewritten on each iteration and ends at the final height.
				chatData.TotalHeight = height;

				current.Align();
			}
			
			// The group always spans the full parent width, whatever the width of its content.
			groupTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _maxWidth);
			groupTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
		}
	}

	/// <summary>
	/// Unload exceptions are swallowed and the list is still emptied; nothing happens when no data
	/// is set.
	/// </summary>
	public void Clear()
	{
		if(chatData != null)
		{
			if(_elementUIList != null)
			{
				try
				{
					int count = _elementUIList.Count;
					if(count > 0)
					{
						for(int i = 0; i < count; ++i)
						{
							ChatDataMgr.Instance.UnloadChatElement(_elementUIList[i]);
						}
					}
				}
				catch
				{
				}
				
				_elementUIList.Clear();
			}

			chatData = null;
		}
	}
}
