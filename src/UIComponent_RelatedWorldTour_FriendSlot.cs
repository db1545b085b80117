/*
 * A scroll-list slot for a friend that shows nickname, character icon, grade and last login time.
 * Init stores the data and works out whether a daily present applies from the last present date,
 * and Clear resets all three properties.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using EnumHelper;

using RenneRa.Window;

public class UIComponent_RelatedWorldTour_FriendSlot : ScrollListItem
{
    protected common.dto.web.FRIEND data { get; private set; }
    protected int            index { get; private set; }
    protected bool           isDailyPresent { get; private set; }



	protected UIComponent_UserInfo userInfo;

    public override void Clear()
    {
        this.data = null;
        this.index = 0;
        this.isDailyPresent = false;
    }
    public virtual void Init(int _index, common.dto.web.FRIEND _data)
    {
        this.index  = _index;
        this.data   = _data;
        // With null data the flag is false and no UI is filled.
        this.isDailyPresent = (this.data != null) ? AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsDailyPresent(_data.LAST_PRESENT_DATE) : false;

		if(null != this.data)
		{	
			InitUserInfo(this.data.NICKNAME, _data.USE_CHARACTER_ID, _data.USER_GRADE_ID);
			SetLoginTime(_data.LAST_LOGIN_DATE);
		}
    }

	protected void InitUserInfo(string _nick_name, int _character_id, GDE_UserGrade _grade)
	{
        // UIComponent_UserInfo is looked up on the same object on first use and cached; if it is
        // absent, nickname, icon and grade are skipped.
        if (null == userInfo)
        {
			userInfo = GetComponent<UIComponent_UserInfo>();
		}

		if(null != userInfo)
		{
			userInfo.SetNickName(this, _nick_name);
			userInfo.SetUserIcon(this, _character_id);
			userInfo.SetGrade(this, _grade);
		}
	}

	protected void SetLoginTime(DateTime _last_login_time)
	{
		Helper_Linker.SetText(this, "Access_Time_Text", UIUtility.GetLoginTime_Local(_last_login_time));
	}
}
