/*
 * Binds the no-club page to the lobby status. Init hooks the recommended list's row events, sizes
 * the list from the recommended club count, then shows the chosen mark and country. Every button
 * forwards its request to the lobby status. Create sends the same mark and country IDs that
 * Update_ClubUI shows, so a new choice is only visible after Update_ClubUI runs again.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

/// <summary>
/// Club page for a player with no club: the recommended clubs, search by club name, and the
/// form that creates a club with the mark and country picked in their list windows.
/// </summary>
public class RelatedClub_Before : MonoBehaviour
{
    public UI_ScrollContent_CommemdClubList scrollContent;
    public InputField searchInput;

    public InputField nameInput;
    public InputField introInput;
    public Image markImage;
    public Image countryImage;
    public UIComponent_OnOffSwitch autoJoinSwitch;

    /// <summary>
    /// Looked up from the lobby manager on every read, so each use sees the status object the
    /// manager holds now.
    /// </summary>
    ClientLobbyStatus LobbyStatus
    {
        get { return AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus; }
    }

    #region Constructor

    #endregion // Constructor

    #region Methods

    public void Init()
    {
        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
            scrollContent.eventClearItem = OnScrollClearListItem;
            // The list is sized by the count kept in the lobby status, and rows are then filled by
            // index through OnScrollUpdateListItem.
            scrollContent.TryListUpdate(LobbyStatus.countClub_RecommendList, true);
        }

        Update_ClubUI();
    }

    /// <summary>
    /// Shows the mark and country chosen so far for a new club.
    /// </summary>
    public void Update_ClubUI()
    {
        Helper_UI.SetSprite(markImage, UIUtility.LoadSprite_ClubMark(LobbyStatus.selectClubMarkID));
        Helper_UI.SetSprite(countryImage, UIUtility.LoadSprite_Country(LobbyStatus.selectClubMCCID));
    }

    void OnScrollUpdateListItem(int _index, UIComponent_RelatedClub_RecommendClubSlot_N _slot)
    {
        // The row index is used directly as the index into the recommended clubs kept in the lobby
        // status.
        _slot.Init(LobbyStatus.FindClub_RecommendInfo(_index));
    }

    void OnScrollClearListItem(int _index, UIComponent_RelatedClub_RecommendClubSlot_N _slot)
    {
        if (null != _slot)
            _slot.Clear();
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Search()
    {
        // Without a search field nothing is sent; an empty text is passed on as it is.
        if (null != searchInput)
            LobbyStatus.TryClub_ClubSearch(searchInput.text, false);
    }

    public void OnBtnClick_RecommendRefresh()
    {
        LobbyStatus.TryClub_RecommendClubList();
    }

    public void OnBtnClick_SelectMark()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_CLUB_WINDOW_MARK_LIST, true);
    }

    public void OnBtnClick_SelectCountry()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(WindowID.RELATED_CLUB_WINDOW_COUNTRY_LIST, true);
    }

    public void OnBtnClick_Create()
    {
        if (null == nameInput || null == introInput)
            return;

        // A missing switch counts as off, so the club is created without auto join.
        bool is_auto = (null != autoJoinSwitch) && autoJoinSwitch.isCurSwitch;
        LobbyStatus.TryClub_ClubCreate(LobbyStatus.selectClubMarkID, LobbyStatus.selectClubMCCID, nameInput.text, introInput.text, is_auto);
    }
    #endregion // Public Method
}
