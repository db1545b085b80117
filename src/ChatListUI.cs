/*
 * Shows the chat history of one ChatGroupType as a vertical stack of ChatElementGroupUI rows
 * inside contentTransform. InitChatList rebuilds the stack from ChatDataMgr's list. While enabled,
 * the component follows ChatDataMgr's push, release and clear events to add or remove rows.
 * AlignLine places each row below the one before it, then UpdateContentSize sets the content
 * height from the last row so a scroll view can span it; ChatGMNoticeUI extends that step.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(RectTransform))]
public class ChatListUI : MonoBehaviour
{
	public RectTransform contentTransform;
	/// <summary>
	/// offsetBottom pads the content below the last row; lineSpacing separates consecutive rows.
	/// </summary>
	public float offsetBottom = 15f;
	public float lineSpacing = 5f;

	private readonly List<ChatElementGroupUI> _elementGroupList = new List<ChatElementGroupUI>();
	private ChatGroupType _curGroupType = ChatGroupType.Unknown;

	/// <summary>
	/// Asking for the type already shown does nothing; call ClearChatList first to force a rebuild.
	/// </summary>
	public void InitChatList(ChatGroupType _type)
	{
		if(_curGroupType == _type)
			return;

		ClearChatList();

		_curGroupType = _type;

		List<ChatData> dataList = ChatDataMgr.Instance.GetChatList(_type);
		if(dataList != null)
		{
			for(int i = 0, count = dataList.Count; i < count; ++i)
			{
				AddElementGroup(dataList[i]);
			}

			UpdateContentSize();
		}
	}

	public void ClearChatList()
	{
		ClearElementGroup();
		_curGroupType = ChatGroupType.Unknown;
	}

	/// <summary>
	/// Events raised while the component is disabled are not received, so the rows do not reflect
	/// them until the list is rebuilt.
	/// </summary>
	void OnEnable()
	{
		ChatDataMgr.notifyPushChatData += OnEvent_PushChatData;
		ChatDataMgr.notifyReleaseChatData += OnEvent_ReleaseChatData;
		ChatDataMgr.notifyClearChatData += OnEvent_ClearChatData;
	}

	void OnDisable()
	{
		ChatDataMgr.notifyPushChatData -= OnEvent_PushChatData;
		ChatDataMgr.notifyReleaseChatData -= OnEvent_ReleaseChatData;
		ChatDataMgr.notifyClearChatData -= OnEvent_ClearChatData;
	}

	private void OnEvent_PushChatData(ChatGroupType _group_type, ChatData _data)
	{
		if(_curGroupType == _group_type)
		{
			AddElementGroup(_data);
			UpdateContentSize();
		}
	}

	private void OnEvent_ReleaseChatData(ChatGroupType _group_type, ChatData _data, bool _is_align)
	{
		if(_curGroupType == _group_type)
		{
			ReleaseElementGroup(_data);
			// Rows after a removed one keep their old positions unless _is_align asks for a full
			// realignment.
			if(_is_align)
				Align();
		}
	}

	/// <summary>
	/// _curGroupType is kept here, so later pushes for the same group keep appending.
	/// </summary>
	private void OnEvent_ClearChatData()
	{
		ClearElementGroup();
	}

	private void AddElementGroup(ChatData _data)
	{
		if(_data != null)
		{
			ChatElementGroupUI elementGroupUI = ChatDataMgr.Instance.LoadChatElementGroup(contentTransform);
			if(null != elementGroupUI)
			{
				elementGroupUI.Init(_data, contentTransform, true);
				
				_elementGroupList.Add(elementGroupUI);
				
				AlignLine(_elementGroupList.Count - 1);
			}
		}
	}
	
	private void ReleaseElementGroup(ChatData _data)
	{
		if(_data != null && _elementGroupList != null)
		{
			// Only the first row whose chatData equals the released data is removed.
			ChatElementGroupUI target = _elementGroupList.Find(delegate(ChatElementGroupUI input)
			{
				return input.chatData.Equals(_data);
			}
			);

			if(null != target)
			{
				ChatDataMgr.Instance.UnloadChatElementGroup(target);
				_elementGroupList.Remove(target);
			}
		}
	}

	private void ClearElementGroup()
	{
		if(_elementGroupList != null)
		{
			int count = _elementGroupList.Count;
			if(count > 0)
			{
				// Exceptions from unloading are swallowed, so the list is still emptied and the
				// content size reset.
				try
				{
					for(int i = 0; i < count; ++i)
					{
						ChatDataMgr.Instance.UnloadChatElementGroup(_elementGroupList[i]);
					}
				}
				catch
				{
				}

				_elementGroupList.Clear();
				
				UpdateContentSize();
			}
		}
	}

	/// <summary>
	/// Runs in index order because each AlignLine reads the already updated position of the row
	/// above.
	/// </summary>
	private void Align()
	{
		if(_elementGroupList != null)
		{
			for(int i = 0, count = _elementGroupList.Count; i < count; ++i)
			{
				AlignLine(i);
			}
			
			UpdateContentSize();
		}
	}

	private void AlignLine(int _index)
	{
		if(_elementGroupList == null)
			return;

		int count = _elementGroupList.Count;
		if(_index < 0 || _index >= count)
			return;

		ChatElementGroupUI target = _elementGroupList[_index];
		if(null == target)
			return;

		int checkIndex = _index - 1;
		if(checkIndex >= 0)
		{
			ChatElementGroupUI prev = _elementGroupList[checkIndex];
			if(null == prev)
				return;

			// Example: a previous row at y -40 that is 30 high, with lineSpacing 5, puts this row
			// at y -75.
			Vector2 v2_pos = prev.groupTransform.anchoredPosition;
			v2_pos.y -= prev.groupTransform.sizeDelta.y + lineSpacing;

			target.groupTransform.anchoredPosition = v2_pos;
		}
		else
		{
			target.groupTransform.anchoredPosition = Vector2.zero;
		}
	}

	private ChatElementGroupUI GetLastElementGroupUI()
	{
		if(_elementGroupList != null)
		{
			int lastIndex = _elementGroupList.Count - 1;
			if(lastIndex >= 0)
			{
				return _elementGroupList[lastIndex];
			}
		}

		return null;
	}

	/// <summary>
	/// Changes only the height and keeps the width. Continuing the example, a last row at y -75
	/// that is 30 high, with offsetBottom 15, gives 120; with no rows the height is 1.
	/// </summary>
	protected virtual void UpdateContentSize()
	{
		if(null != contentTransform)
		{
			Vector2 contentSize = contentTransform.sizeDelta;

			ChatElementGroupUI lastElement = GetLastElementGroupUI();
			if(null != lastElement)
			{
				Vector2 v2_pos = lastElement.groupTransform.anchoredPosition;
				Vector2 v2_size = lastElement.groupTransform.sizeDelta;
				
				contentSize.y = Mathf.Abs(v2_pos.y) + v2_size.y + offsetBottom;
				contentTransform.sizeDelta = contentSize;
			}
			else
			{
				contentSize.y = 1f;
				contentTransform.sizeDelta = contentSize;
			}
		}
	}
}
