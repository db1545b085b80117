/*
 * Sub-window for club options. It shows the auto-join switch from the club info and the selected
 * club mark, and it opens the mark list window. On save it sends the switch state and closes.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UI_SubWindow_Club_EditOption : SubWindowBase
{
    public Image markImage;
    public UIComponent_OnOffSwitch autoJoinSwitch;

    #region Open & Close
    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        // Escape handling is registered on open and removed on close, so the pair stays balanced.
        AddEscapeWindow(CloseSubWindow);
    }

    public override void CloseSubWindow()
    {
        RemoveEscapeWindow();
        base.CloseSubWindow();
    }
    #endregion

    #region Public Func
    /// <summary>
    /// 초기화
    /// </summary>
    public void Init()
    {
        OpenSubWindow();
        SetUIData();
    }

    // 데이터 설정
    public void SetUIData()
    {
        common.dto.web.CLUB clubData = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myClubInfo;
        if (null != clubData && null != autoJoinSwitch)
            autoJoinSwitch.SetSwitch(0 < clubData.AUTO_JOIN_FLAG);

        // 마크 이미지
        if (null != markImage)
            markImage.sprite = UIUtility.LoadSprite_ClubMark(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.selectClubMarkID);
    }
    #endregion

    #region Event Func
    // 마크 선택 버튼
    public void OnBtnClick_SelectMark()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(RenneRa.Window.WindowID.RELATED_CLUB_WINDOW_MARK_LIST, true);
    }

    // 세이브 버튼
    public void OnBtnClick_Save()
    {
        if (null == autoJoinSwitch)
            return;

        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubOption(autoJoinSwitch.isCurSwitch);
        CloseSubWindow();
    }
    #endregion
}
