/*
 * Shows the club marks from the lobby status, grouped by StarGroup, with one group slot per group
 * stacked vertically. Init runs in a fixed order: group the marks into _dataDic, create any
 * missing group slots under groupRectTrans, hand each slot its group, then position the slots and
 * resize the container. The dictionary and slot list persist between shows, so later shows update
 * entries in place rather than rebuilding them.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using GDE_GameDefine;
using GDS_ClientDefine;
using RenneRa.Window;

public class UI_Window_RelatedClub_MarkList : UI_Window_RelatedClub
{
	public RectTransform groupRectTrans;
	/// <summary>
	/// This is never cleared, so groups and marks from earlier shows remain, and entries are merged
	/// by ID.
	/// </summary>
	private Dictionary<GDE_StarGroup, List<GDS_ClubMark>> _dataDic = new Dictionary<GDE_StarGroup, List<GDS_ClubMark>>();
	private List<UIComponent_RelatedClub_MarkGroupSlot> _slotList = new List<UIComponent_RelatedClub_MarkGroupSlot>();

	public UI_Window_RelatedClub_MarkList() : base(WindowID.RELATED_CLUB_WINDOW_MARK_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		Init();
	}

	private void Init()
	{
		SetData();
		AttachComponent();
		SetUIData();
		Align();
	}

	private void Align()
	{
		if (_slotList.Count <= 0) { return; }
		float tmpAccPosY = 0.0f, tmpGroupSizeY = 0.0f;
		int tmpBeforeIndex = 0;
		int _list_count = _slotList.Count;
		for (int i = 0;i < _list_count;++i)
		{
			tmpBeforeIndex = i - 1;
			// Each slot's y offset is the running sum of the heights of all slots above it,
			// negated so the slots stack downward. For example, heights 100, 150 and 80 place the
			// slots at 0, -100 and -250.
			tmpAccPosY += (0 <= tmpBeforeIndex) ? _slotList[tmpBeforeIndex].rectTrans.sizeDelta.y * -1.0f : 0.0f;
			_slotList[i].Align(tmpAccPosY);
			tmpGroupSizeY += _slotList[i].rectTrans.sizeDelta.y;
		}

		Vector2 tmp_sizeDelta = groupRectTrans.sizeDelta;
		// The container's height becomes the total of all slot heights, so the whole stack fits
		// inside it.
		tmp_sizeDelta.y = tmpGroupSizeY;
		groupRectTrans.sizeDelta = tmp_sizeDelta;
	}

	public void SetUIData()
	{
		// slot 개수와 dataDic 사이즈가 다르다면 의미가 없으므로 튕김
		if (_slotList.Count == _dataDic.Count)
		{
			// Slots are paired with groups in the dictionary's enumeration order.
			int _index = 0;
			Dictionary<GDE_StarGroup, List<GDS_ClubMark>>.Enumerator dicEnumerator = _dataDic.GetEnumerator();
			while(dicEnumerator.MoveNext())
			{
				_slotList[_index].Init(dicEnumerator.Current.Key, dicEnumerator.Current.Value);
				_index++;
			}
		}
	}

	private void SetData()
	{
		List<GDS_ClubMark> markList = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetClubMarkList();
		if (null != markList)
		{
			int foundIndex = -1;
			List<GDS_ClubMark> tmpDataList = null;
			int _list_count = markList.Count;
			for (int i = 0;i < _list_count;++i)
			{
				if (_dataDic.TryGetValue(markList[i].StarGroup, out tmpDataList))
				{
					// A mark whose ID already exists in its group replaces the old entry; a new ID
					// is appended.
					foundIndex = tmpDataList.FindIndex(data => data.ID == markList[i].ID);
					if (0 <= foundIndex)
					{
						tmpDataList[foundIndex] = markList[i];
					}
					else
					{
						tmpDataList.Add(markList[i]);
					}
				}
				else
				{
					tmpDataList = new List<GDS_ClubMark>();
					tmpDataList.Add(markList[i]);
					_dataDic.Add(markList[i].StarGroup, tmpDataList);
				}
			}
		}
	}

	public void OnBtnClick_Confirm()
	{
		// Both club views are refreshed before the window hides.
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.UpdateUI_ClubUI();
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.UpdateUI_ClubOption();

		HideWindow(true);
	}

	private void AttachComponent()
	{
		// Slots are only ever created, never removed. Since _dataDic only grows, this tops the
		// slots up until the two counts match.
		if (!(_slotList.Count < _dataDic.Count)) { return; }

		// 부족한 만큼 slot을 생성해서 slot list에 추가해줌
		int tmp_attach_count = _dataDic.Count - _slotList.Count;

		for (int i = 0; i < tmp_attach_count; ++i)
		{
			_slotList.Add(UIComponent_RelatedClub_MarkGroupSlot.CreateComponent(groupRectTrans));
		}
	}
}
