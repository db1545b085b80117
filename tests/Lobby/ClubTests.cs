using System;
using System.Collections.Generic;
using System.Linq;
using common.dto.web;
using RenneRa.Window;
using UnityEngine;
using Xunit;
using response = common.net.msg.web.response;

// The club jobs, each pressed on its screen as the program opens it, sent to the stand-in web
// server, and the answer kept in the lobby's club state and shown by the screen's refresh.
[Collection("Engine")]
public class ClubTests : WebServerTests
{
	static CLUB_MEMBER Member(long _uid, MEMBER_GRADE _grade)
	{
		return new CLUB_MEMBER { CLUB_UID = 9, ACCOUNT_UID = _uid, NICKNAME = "m" + _uid, MEMBER_GRADE = _grade };
	}

	/// <summary>
	/// This is a deep copy by a JSON round trip, so edits to the copy never reach the object it
	/// came from.
	/// </summary>
	static T Copy<T>(T _value) { return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(_value)); }

	static UI_Window_PopUp_MessageBox Box { get { return Window<UI_Window_PopUp_MessageBox>(WindowID.POPUP_WINDOW_MESSAGEBOX); } }

	static void Confirm()
	{
		Assert.True(Box.IsShown);
		Box.OnBtnClick_Confirm();
	}

	[Theory]
	[InlineData("Recommend")]
	[InlineData("Join")]
	[InlineData("Attendance")]
	[InlineData("AttendanceReward")]
	[InlineData("DailyTrophyReward")]
	[InlineData("WeeklyReward")]
	[InlineData("Notice")]
	[InlineData("Intro")]
	[InlineData("Option")]
	[InlineData("Destroy")]
	[InlineData("Exit")]
	[InlineData("MemberGrade")]
	[InlineData("Banish")]
	[InlineData("Accept")]
	[InlineData("Reject")]
	public void Club_Job_UpdatesTheClubAndItsScreen(string _job)
	{
		// Only Recommend and Join start outside a club (CLUB_UID 0). Every other job starts as a
		// member of club 9.
		bool member = "Recommend" != _job && "Join" != _job;
		var account = Account(1000, false);
		account.club_ranking_reward = true;
		account.account_info.CLUB_UID = member ? 9 : 0;
		var info = new response.club_get_info { account_info = account.account_info };
		info.club_info = new CLUB { CLUB_UID = 9, CLUB_NAME = "Club", CLUB_MARK_ID = 4, CLUB_NOTICE = "Old", PREV_ATTENDANCE_COUNT = 30, DAILY_TROPHY_COUNT = 30 };
		info.club_member_list.AddRange(new[] { Member(77, MEMBER_GRADE.owner), Member(88, MEMBER_GRADE.normal) });
		info.club_member_waiting_list.Add(Member(99, MEMBER_GRADE.none));
		var recommend = new response.club_recommend_list { account_info = account.account_info };
		recommend.club_list.Add(new CLUB_RECOMMEND { CLUB_UID = 3, CLUB_NAME = "Near" });
		// The answers are queued before LogIn so the requests made while logging in find them.
		// Club info is answered only for a member.
		Answer<response.club_recommend_list>(recommend);
		if (member)
			Answer<response.club_get_info>(info);
		ClientLobbyStatus status = LogIn(account);

		// The answer of the job: the account (gold 5000), the club and its lists after it.
		var after = Copy(info);
		after.account_info.GOLD = 5000;
		// The dictionary refers to after's account, club and lists. Each job's setup edits those
		// objects, so its changes reach the answer. Only a replaced key (club_info set to null)
		// needs the dictionary itself.
		var answer = new Dictionary<string, object>
		{
			{ "account_info", after.account_info }, { "club_info", after.club_info }, { "club_member_list", after.club_member_list },
			{ "club_member_waiting_list", after.club_member_waiting_list }, { "reward_type", GDE_RewardType.GDE_RT_Gold }, { "delta_reward_value", 50 },
			{ "rank", 1 }, { "trophy", 10 }, { "club_list", recommend.club_list },
		};
		var page = Window<UI_Window_Swipe_Community>(WindowID.SWIPE_WINDOW_COMMUNITY);
		// The recommended clubs' rows, the copies of the list's row template.
		Func<UIComponent_RelatedClub_RecommendClubSlot_N[]> rows = () => page.clubBefore.scrollContent.GetComponentsInChildren<UIComponent_RelatedClub_RecommendClubSlot_N>().Where(s => s.name.EndsWith("(Clone)")).ToArray();
		Window<UI_Window_Main_Controller>(WindowID.MAIN_WINDOW_CONTROLLER).SetDirectPagingScrollView(WindowID.SWIPE_WINDOW_COMMUNITY);
		// The page shows clubAfter for a member and clubBefore otherwise. This waits for the half
		// the account should see.
		Assert.True(Idle(() => (member ? (Component)page.clubAfter : page.clubBefore).gameObject.activeInHierarchy));
		var option = Window<UI_Window_RelatedClub_Option>(WindowID.RELATED_CLUB_WINDOW_OPTION);
		// The option jobs first open the option window from the club page and check that it is
		// shown.
		Func<Action, Action> inOption = _press => () => { page.clubAfter.OnBtnClick_Option(); Assert.True(option.IsShown); _press(); };
		Func<bool> left = () => page.clubBefore.gameObject.activeInHierarchy && !option.IsShown && 0 == status.GetClubUID();
		Func<Action<UIComponent_RelatedClub_EditMemberSlot>, Action> inEdit = _press => () =>
		{
			page.clubAfter.OnBtnClick_MemberList();
			var members = Window<UI_Window_RelatedClub_MemberList>(WindowID.RELATED_CLUB_WINDOW_MEMBER_LIST);
			Assert.True(members.IsShown && members.memberEditObj.activeSelf);
			members.OnBtnClick_EditMember();
			// Assert.Single fails unless the edit list shows exactly one member row. The
			// MemberGrade and Banish checks look at member 88.
			var slot = Assert.Single(Window<UI_Window_RelatedClub_EditMember>(WindowID.RELATED_CLUB_WINDOW_EDIT_MEMBER).scrollContent.GetComponentsInChildren<UIComponent_RelatedClub_EditMemberSlot>(), s => s.name.EndsWith("(Clone)"));
			_press(slot);
			Confirm();
		};
		var profile = Window<UI_PopupWindow_Profile>(WindowID.POPUP_WINDOW_PROFILE);
		Func<Action<UIComponent_PopUp_ProfileButtonGroup>, Action> inProfile = _press => () =>
		{
			// The profile is set as opened from the community page. Member 99, the one waiting, is
			// shown before the join buttons are pressed.
			profile.parentWinID = WindowID.SWIPE_WINDOW_COMMUNITY;
			UI_PopupWindow_Profile.ReceiveUserInfo(99, "m99", 1, 1, "", 0, new List<STARCARD>(), 0, 0, 0);
			Assert.True(profile.IsShown);
			_press(profile.btnGroup);
		};
		CLUB club = after.club_info;
		List<CLUB_MEMBER> list = after.club_member_list;
		Action none = () => { };
		// Item1 is the response type answered, Item2 edits the answer, Item3 presses through the
		// screens, and Item4 is the condition to wait for.
		var jobs = new Dictionary<string, Tuple<Type, Action, Action, Func<bool>>>
		{
			{ "Recommend", Tuple.Create(typeof(response.club_recommend_list), none, (Action)(() => page.clubBefore.OnBtnClick_RecommendRefresh()),
				(Func<bool>)(() => 1 == status.countClub_RecommendList && 1 == rows().Length)) },
			{ "Join", Tuple.Create(typeof(response.join_club), (Action)(() =>
			{
				// This is a separate copy, so the answer for club 3 leaves info, already answered,
				// unchanged.
				var other = Copy(info);
				other.account_info.CLUB_UID = 0;
				other.club_info.CLUB_UID = 3;
				Answer<response.club_get_info>(other);
				club.CLUB_UID = 3;
				club.AUTO_JOIN_FLAG = 1;
				after.account_info.CLUB_UID = 3;
			}), (Action)(() =>
			{
				Assert.True(Idle(() => 1 == rows().Length));
				rows()[0].OnBtnClick_ClubInfo();
				var window = Window<UI_Window_RelatedClub_ClubInfo>(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO);
				Assert.True(Idle(() => window.IsShown));
				window.OnBtnClick_Join();
			}), (Func<bool>)(() => 3 == status.myClubInfo?.CLUB_UID && page.clubAfter.gameObject.activeInHierarchy && !Window<WindowBase>(WindowID.RELATED_CLUB_WINDOW_CLUB_INFO).IsShown)) },
			{ "Attendance", Tuple.Create(typeof(response.attendance_club), (Action)(() => list[0].ATTENDANCE_FLAG = 1), (Action)(() => page.clubAfter.OnBtnClick_Attendance()),
				(Func<bool>)(() => status.isClub_DailyAttendance && !page.clubAfter.attendanceBtnObj.activeSelf && Box.IsShown)) },
			{ "AttendanceReward", Tuple.Create(typeof(response.club_reward), (Action)(() => { list[0].ATTENDANCE_REWARDED = 1; answer["club_reward_type"] = CLUB_REWARD_TYPE.attendance; }),
				(Action)(() => page.clubAfter.OnBtnClick_AttendanceReward()), (Func<bool>)(() => status.isClub_AttendanceReward && 5000 == status.GetAccountGold() && Box.IsShown)) },
			{ "DailyTrophyReward", Tuple.Create(typeof(response.club_reward), (Action)(() => { list[0].DAILY_TROPHY_REWARDED = 1; answer["club_reward_type"] = CLUB_REWARD_TYPE.daily_trophy; }),
				(Action)(() => page.clubAfter.OnBtnClick_DailyTrophyReward()), (Func<bool>)(() => status.isClub_DailyTrophyReward && 5000 == status.GetAccountGold() && Box.IsShown)) },
			{ "WeeklyReward", Tuple.Create(typeof(response.get_club_ranking_reward), (Action)(() =>
			{
				var ranking = new response.get_ranking_list { snapshot = new common.dto.ranking_snapshot() };
				ranking.prev_snapshot = ranking.club_snapshot = ranking.club_prev_snapshot = ranking.friend_snapshot = ranking.snapshot;
				Answer<response.get_ranking_list>(ranking);
			}), (Action)(() =>
			{
				Window<UI_Window_Swipe_WorldTour>(WindowID.SWIPE_WINDOW_WORLDTOUR).OnBtnClick_Ranking();
				var window = Window<UI_Window_RelatedWorldTour_Ranking>(WindowID.RELATED_WORLDTOUR_RANKING);
				Assert.True(Idle(() => window.IsShown));
				window.toggleGroup.toggleArray[1].SetToggleOn(true);
				window.toggleGroup.OnClickToggle(1);
				Assert.True(window.weekGroup.rewardBtnObj.activeSelf);
				window.weekGroup.OnBtnClick_Reward();
			}), (Func<bool>)(() => !status.isClubRewardFlag && Window<WindowBase>(WindowID.POPUP_WINDOW_CLUB_WEEKLY_REWARD).IsShown)) },
			{ "Notice", Tuple.Create(typeof(response.update_club_notice), (Action)(() => club.CLUB_NOTICE = "New"), inOption(() =>
			{
				option.OnBtnClick_Notice();
				// The editor must open holding the current notice.
				Assert.Equal("Old", option.editText.inputField.text);
				option.editText.inputField.text = "New";
				option.editText.OnBtnClick_Save();
			}), (Func<bool>)(() => "New" == status.GetClubNotice() && !option.editText.IsOpen && true == Sent(typeof(response.update_club_notice))?.Contains("\"notice\":\"New\""))) },
			{ "Intro", Tuple.Create(typeof(response.update_club_intro), (Action)(() => club.CLUB_INTRO = "Hello"), inOption(() =>
			{
				option.OnBtnClick_Intro();
				option.editText.inputField.text = "Hello";
				option.editText.OnBtnClick_Save();
			}), (Func<bool>)(() => "Hello" == status.myClubInfo.CLUB_INTRO && !option.editText.IsOpen && true == Sent(typeof(response.update_club_intro))?.Contains("\"intro\":\"Hello\""))) },
			{ "Option", Tuple.Create(typeof(response.update_club_option), (Action)(() => club.AUTO_JOIN_FLAG = 1), inOption(() =>
			{
				option.OnBtnClick_Option();
				// The switch starts off because the club sent at login has no AUTO_JOIN_FLAG set.
				Assert.False(option.editOption.autoJoinSwitch.isCurSwitch);
				option.editOption.autoJoinSwitch.OnBtnClick_OnOff();
				option.editOption.OnBtnClick_Save();
			}), (Func<bool>)(() => 1 == status.myClubInfo.AUTO_JOIN_FLAG && true == Sent(typeof(response.update_club_option))?.Contains("\"club_mark_id\":4,") && true == Sent(typeof(response.update_club_option))?.Contains("\"auto_join_flag\":1"))) },
			{ "Destroy", Tuple.Create(typeof(response.destroy_club), (Action)(() => { after.account_info.CLUB_UID = 0; answer["club_info"] = null; }),
				inOption(() => { option.OnBtnClick_Disperse(); Confirm(); Confirm(); }), left) },
			{ "Exit", Tuple.Create(typeof(response.exit_club), (Action)(() => { after.account_info.CLUB_UID = 0; answer["exit_type"] = CLUB_EXIT_TYPE.withdrawal; }),
				inOption(() => { option.OnBtnClick_Exit(); Confirm(); }), (Func<bool>)(() => left() && Box.IsShown)) },
			{ "MemberGrade", Tuple.Create(typeof(response.change_member_grade), (Action)(() => list[1].MEMBER_GRADE = MEMBER_GRADE.sub_owner), inEdit(_slot => _slot.OnBtnClick_Promote()),
				(Func<bool>)(() => MEMBER_GRADE.sub_owner == status.FindClub_Member(88L)?.MEMBER_GRADE && true == Sent(typeof(response.change_member_grade))?.Contains("\"target_account_uid\":88") && Box.IsShown)) },
			{ "Banish", Tuple.Create(typeof(response.exit_club), (Action)(() => { list.RemoveAt(1); answer["exit_type"] = CLUB_EXIT_TYPE.ban; }), inEdit(_slot => _slot.OnBtnClick_Banish()),
				(Func<bool>)(() => null == status.FindClub_Member(88L) && 9 == status.GetClubUID() && Box.IsShown)) },
			{ "Accept", Tuple.Create(typeof(response.accept_club_join), (Action)(() => { list.Add(after.club_member_waiting_list[0]); after.club_member_waiting_list.Clear(); }), inProfile(_group => _group.OnBtnClick_ClubJoin()),
				(Func<bool>)(() => null != status.FindClub_Member(99L) && 0 == status.countClub_WaitingMemberList && !profile.IsShown)) },
			{ "Reject", Tuple.Create(typeof(response.reject_club_join), (Action)(() => after.club_member_waiting_list.Clear()), inProfile(_group => _group.OnBtnClick_ClubReject()),
				(Func<bool>)(() => null == status.FindClub_Member(99L) && 0 == status.countClub_WaitingMemberList && !profile.IsShown)) },
		};
		var job = jobs[_job];
		// The setup runs before the answers are queued so they carry its edits.
		job.Item2();
		// Every job also gets a recommend-list answer from this dictionary, whose club_list holds
		// the single "Near" club. Recommend and Join count on exactly one row.
		Answer<response.club_recommend_list>(answer);
		Answer(job.Item1, answer);

		job.Item3();
		// The job name is the failure message, so a failing case names itself.
		Assert.True(Idle(job.Item4), _job);
	}
}
