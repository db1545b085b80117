/*
 * Lists every club attendance reward entry from the game database in a scroll view. Each show
 * copies the table's values into a local list and sizes the scroll to that count. Rows then read
 * their entry from the list by index.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using common;
using common.util;
using GDE_GameDefine;
using GDS_ClientDefine;
using RenneRa.Window;

public class UI_Window_RelatedClub_AttendRewardList : UI_Window_RelatedClub
{
	public UI_ScrollContent_ClubAttendRewardList scrollContent;

    private List<GDS_ClubAttendance> _rewarDataList = new List<GDS_ClubAttendance>();

	public UI_Window_RelatedClub_AttendRewardList() : base(WindowID.RELATED_CLUB_WINDOW_ATTEND_REWARD_LIST) { }

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if (null != scrollContent)
		{
			scrollContent.eventUpdateItem = this.OnScrollUpdateListItem;
		}

		Init();
	}

	private void Init()
	{
		_rewarDataList.Clear();
		// The list is rebuilt on every show in the dictionary's value order, so entries from a
		// previous show never linger.
		_rewarDataList.AddRange(singleton<GameDB>.instance.DB_ClubAttendance.DataList.Values.ToList<GDS_ClubAttendance>());

		if (null != scrollContent)
		{
			scrollContent.TryListUpdate(_rewarDataList.Count);
		}
	}

    private void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_AttendRewardSlot _slot)
	{
		GDS_ClubAttendance data = FindRewardData(_index);
		if (null != data)
		{
			_slot.Init(data);
		}
	}

	private GDS_ClubAttendance FindRewardData(int _index)
	{
		// Out-of-range indexes return null, which the row callback skips, so that slot keeps its
		// previous content.
		if (0 <= _index && _index < _rewarDataList.Count)
		{
			return _rewarDataList[_index];
		}

		return null;
	}
}
