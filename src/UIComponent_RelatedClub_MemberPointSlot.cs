/*
 * Shows a club member row with the member's season trophy count, set after the inherited setup;
 * Init is declared new, so calls through the base type skip it.
 */
using UnityEngine;
using UnityEngine.UI;
using common.dto.web;
using RenneRa.Window;

public class UIComponent_RelatedClub_MemberPointSlot : UIComponent_RelatedClub_UserSlot
{
    public Text pointText;

    /// <summary>
    /// 초기화
    /// </summary>
    public new virtual void Init(CLUB_MEMBER _data, WindowID _parent_win_id)
    {
        base.Init(_data, _parent_win_id);

        if (null != pointText)
            pointText.text = _data.SEASON_TROPHY_COUNT.ToString();
    }
}
