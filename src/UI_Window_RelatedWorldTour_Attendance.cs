/*
 * Shows the attendance reward window. Init stores the animation flag, hands each attendance record
 * from the game DB, in enumeration order, to the slot at the same index, and shows the last
 * record's reward name and icon as the final reward. The reward button depends on that flag: when
 * set, it looks up the current attendance day's record and opens a one-button reward popup whose
 * callback closes the window; otherwise it closes the window at once. Hiding the window also drops
 * its auto-popup entry in LobbyUI.
 */
using WindowID = RenneRa.Window.WindowID;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UI_Window_RelatedWorldTour_Attendance : UI_Window_RelatedWorldTour
{
	/// <summary>
	/// Label for the final reward's localized name; it may be unassigned, so Init checks it for
	/// null.
	/// </summary>
	public UnityEngine.UI.Text fianlNameText;

	public UnityEngine.UI.Image fianlIconImage;

	/// <summary>
	/// Slot i receives attendance record i.
	/// </summary>
	public UIComponent_RelatedWorldTour_AttendanceSlot[] attendSlotArray;

	/// <summary>
	/// Set by Init; OnBtnClick_Reward uses it to choose between the reward popup and closing the
	/// window directly.
	/// </summary>
	private bool _isAni;

	public UI_Window_RelatedWorldTour_Attendance()
		: base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_ATTENDANCE, true)
	{
	}

	public override void HideWindow(bool isAnimation)
	{
		AbstractGlobalInstance<LobbyUI>.Get().RemoveAutoPopup(RenneRa.Window.WindowID.RELATED_WORLDTOUR_ATTENDANCE);
		base.HideWindow(isAnimation);
	}

	public void Init(bool _is_ani)
	{
		_isAni = _is_ani;
		InitAttendList();
		// The final reward is whichever record enumerates last in DataList.
		GDS_ClientDefine.GDS_Attendence gDS_Attendence = common.util.singleton<common.GameDB>.instance.DB_Attendance.DataList.Values.Last();
		if (gDS_Attendence != null)
		{
			if (null != fianlNameText)
			{
				fianlNameText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(gDS_Attendence.RewardType.ToString());
			}
			if (null != fianlIconImage)
			{
				fianlIconImage.sprite = UIUtility.LoadSprite_RewardType(gDS_Attendence.RewardType, gDS_Attendence.RewardCount);
			}
		}
	}

	private void InitAttendList()
	{
		// A null or empty slot array means there is nothing to fill.
		int num = (attendSlotArray != null) ? attendSlotArray.Length : 0;
		if (num <= 0)
		{
			return;
		}
		List<GDS_ClientDefine.GDS_Attendence> list = common.util.singleton<common.GameDB>.instance.DB_Attendance.DataList.Values.ToList();
		int count = list.Count;
		// Only the overlap is filled: with 7 slots and 10 records, records 0–6 go to slots 0–6 and
		// records 7–9 are skipped; extra slots keep their previous state.
		for (int i = 0; i < count; i++)
		{
			if (i < num)
			{
				UIComponent_RelatedWorldTour_AttendanceSlot uIComponent_RelatedWorldTour_AttendanceSlot = attendSlotArray[i];
				if (null != uIComponent_RelatedWorldTour_AttendanceSlot)
				{
					uIComponent_RelatedWorldTour_AttendanceSlot.Init(list[i], _isAni);
				}
			}
		}
	}

	/// <summary>
	/// Popup callback: any button closes this window, whatever BtnID is.
	/// </summary>
	private void OnMsgEvent_HideWindow(RenneRa.Window.ButtonID BtnID)
	{
		HideWindow(true);
	}

	public void OnBtnClick_Reward()
	{
		if (_isAni)
		{
			// If no record matches curAttendDay, no popup opens and the window stays open.
			GDS_ClientDefine.GDS_Attendence gDS_Attendence = common.util.singleton<common.GameDB>.instance.FindAttendance(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.curAttendDay);
			if (gDS_Attendence != null)
			{
				AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(RenneRa.Window.PopUpID.ATTENDANCE_ITEM_REWARD, LobbyUI.ButtonState.ONE_BTN_CONFIRM, OnMsgEvent_HideWindow, (int)gDS_Attendence.RewardType, gDS_Attendence.RewardCount);
			}
		}
		else
		{
			HideWindow(true);
		}
	}
}
