/*
 * A club member row that adds an attendance marker to the base user slot, shown only when
 * ATTENDANCE_FLAG is above zero.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneRa;
using RenneRa.Window;
using common;
using common.dto.web;
using common.util;
using protocol;


/// <summary>
/// 클럽관련 UI - 문파 출석 멤버 슬롯  
/// </summary>
public class UIComponent_RelatedClub_AttendMemberSlot : UIComponent_RelatedClub_UserSlot
{
	public GameObject attendObj = null;

	public override void Init(CLUB_MEMBER _data, WindowID _parent_win_id)
	{
		// Null data returns before the base Init runs, leaving the whole row unchanged.
		if(null == _data)return;

		base.Init(_data, _parent_win_id);

		if(null != attendObj) {
			bool flag = 0 < _data.ATTENDANCE_FLAG;
			Helper_UI.SetActive(attendObj, flag);
		}
	}
}
