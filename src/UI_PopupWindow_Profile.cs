/*
 * Shows another player's profile in a popup, filled from a server reply. The static
 * RequestUserInfo sends a profile request for an account id and records which window asked for it.
 * The static ReceiveUserInfo shows the registered popup and passes the reply to SetUserInfo.
 * SetUserInfo stores the viewed user's serial id and nickname, fills the delegate character slot,
 * the club or no-club info panel, three rank rows and up to eight deck cards, then re-initialises
 * the button group. Awake must already have built the card slots and the character slot. Rank rows
 * are filled with GDE_UG_None here, so grade texts read "--" and grade icons are hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;
using GDS_ClientDefine;

using common;
using common.util;
using static common.net.msg.game.c2cm;
using common.dto.web;

using Singleton;
using Singleton.Data;
using Singleton.Component;

public class UI_PopupWindow_Profile : UI_PopUpWindow_Base
{
    /// <summary>
    /// Set by RequestUserInfo before the reply arrives and handed to btnGroup.Init in
    /// UpdateButtonState. If the popup was not registered at request time, it keeps its previous
    /// value.
    /// </summary>
    public WindowID parentWinID { get; set; }
    
    public Transform cardHolder;
    public Transform trCharImgPos;

    public Text txtBestRanking;
    public Text txtBestGrade;
    public Image bestGradeImage;

    public Text txtLastRanking;
    public Text txtLastGrade;
    public Image lastGradeImage;

    public Text txtCurrRanking;
    public Text txtCurrGrade;
    public Image currGradeImage;

    public UIComponent_PopUp_ProfileButtonGroup btnGroup;
    public UIComponent_PopUp_ProfileUserInfo noneClubUserInfo;
    public UIComponent_PopUp_ProfileUserInfo clubUserInfo;

    /// <summary>
    /// The array size caps the visible deck: SetCards shows at most this many entries and drops the
    /// rest.
    /// </summary>
    private UIComponent_StarCard_S[] deckList = new UIComponent_StarCard_S[8]; // MAX_DEK
    private UIComponent_CharacterSlot _charSlot = null;

    // 조회 유저 정보
    long _serialID = 0;
    /// <summary>
    /// Together with _serialID, written first in SetUserInfo so that UpdateButtonState passes the
    /// newly viewed user's identity to the buttons.
    /// </summary>
    string _nickName = "";

    // Constructor
    public UI_PopupWindow_Profile()
        : base(WindowID.POPUP_WINDOW_PROFILE, true)
    {  }

    // Methods
    void Awake()
    {
        // Fills deckList before any profile data arrives, because SetCards indexes its entries
        // without null checks.
        CreateComponent();

        // 캐릭터 슬롯
        _charSlot = UIComponent_CharacterSlot.CreateComponent(trCharImgPos);
    }

    /// <summary>
    /// Arguments come straight from ReceiveUserInfo. The call below with (int, string, string, int)
    /// resolves to the private four-argument overload, not to this method.
    /// </summary>
    public void SetUserInfo(long _serial_id, string _nick_name, int _level, int _delegate_id, string _guild_name, int _mark_id,
            List<STARCARD> _deck_list, int _best_rank, int _prev_rank, int _curr_rank)
    {
        _serialID = _serial_id;
        _nickName = _nick_name;

        SetDelegateImg(_delegate_id);
        SetUserInfo(_level, _nick_name, _guild_name, _mark_id);
        SetRank_Best(_best_rank, GDE_UserGrade.GDE_UG_None);
        SetRank_Last(_prev_rank, GDE_UserGrade.GDE_UG_None);
        SetRank_Curr(_curr_rank, GDE_UserGrade.GDE_UG_None);
        SetCards(_deck_list);

        // Runs last so that the button group sees the _serialID and _nickName stored above, not
        // those of the previous user.
        UpdateButtonState();
    }

    void UpdateButtonState()
    {
        // If btnGroup is not assigned, the buttons are simply not refreshed.
        if (null != btnGroup)
        {
            btnGroup.Init(parentWinID, _serialID, _nickName);
        }
    }

    /// <summary>
    /// Hides this popup through the lobby window manager, using its own window id.
    /// </summary>
    void ExitProfileWindow()
    {
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WndID, true);
    }

    /// <summary>
    /// Returns the CHARACTER_ID of the local player's in-use character, or 0 when the lobby status
    /// or that character is missing.
    /// </summary>
    int MakeTestMyCharacterID()
    {
        ClientLobbyStatus lobbyStatus = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        if (lobbyStatus == null) 
        {
            return 0; 
        }

        CHARACTER charData = lobbyStatus.GetInUseCharacter();
        if (charData == null) 
        {
            return 0; 
        }

        return charData.CHARACTER_ID;
    }

    /// <summary>
    /// Registered on every slot in CreateComponent. Null card data, or a STARCARD_ID not found in
    /// GameDB, does nothing. Black cards open the collection info by id; any other type opens the
    /// other-user card view with the full card data.
    /// </summary>
    void OnBtnClick_StarCard(STARCARD _card_data)
    {
        if (null != _card_data)
        {
            GDS_StarCard starcardInfo = singleton<GameDB>.instance.FindStarCard(_card_data.STARCARD_ID);
            if (null != starcardInfo)
            {
                // 컬렉션 카드이면 정보창만 띄운다.
                if (GDE_StarCardType.GDE_SCT_BlackCard == starcardInfo.CardType)
                {
                    AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowCollectionCardInfo(_card_data.STARCARD_ID);
                }
                else
                {
                    AbstractGlobalInstance<LobbyUI>.Get().RelatedCardDeckUI_ShowStarCardInformation_OtherCard(_card_data);
                }
            }
        }
    }

    // Set Contents

    private void CreateComponent()
    {
        // Each slot is created under cardHolder and switched on. SetCards later hides them all
        // before showing the ones it fills.
        for (int i = 0, count = deckList.Length; i < count; ++i)
        {
            deckList[i] = UIComponent_StarCard_S.CreateComponent(cardHolder);

            // Regist Button Event
            deckList[i].AddButtonComponent(OnBtnClick_StarCard);

            Helper_UI.SetActive(deckList[i], true);
        }
    }

    /// <summary>
    /// A delegate id of 0 or less clears the slot without changing its active state. A positive id
    /// activates the slot, loads that character and hides the level display.
    /// </summary>
    private void SetDelegateImg(int _delegate_id)
    {
        if (null == _charSlot)
        {
            return;
        }

        if (_delegate_id <= 0)
        {
            _charSlot.ClearSelectedSlot();
            return;
        }

        // 대리인
        Helper_UI.SetActive(_charSlot, true);
        _charSlot.SetCharacterSlot(_delegate_id);
        _charSlot.HideLevel();
    }

    private void SetUserInfo(int _level, string _nick_name, string _guild_name, int _mark_id)
    {
        // 길드 유무.
        bool bSetNoneClub = string.IsNullOrEmpty(_guild_name);

        Helper_UI.SetActive(noneClubUserInfo, bSetNoneClub);
        Helper_UI.SetActive(clubUserInfo, !bSetNoneClub);

        if (bSetNoneClub)
        {
            if (null != noneClubUserInfo)
            {
                // The no-club panel always gets an empty guild name and mark 0, whatever mark id
                // was passed in.
                noneClubUserInfo.Init(_level, _nick_name, string.Empty, 0);
            }
        }
        else
        {
            if (null != clubUserInfo)
            {
                clubUserInfo.Init(_level, _nick_name, _guild_name, _mark_id);
            }
        }
    }

    /// <summary>
    /// The three SetRank methods share one pattern: ranking text, grade text, then the grade icon.
    /// They differ only in the row of widgets they write.
    /// </summary>
    private void SetRank_Best(int _ranking, GDE_UserGrade _grade)
    {
        Helper_UI.SetText(txtBestRanking, GetRankString(_ranking));
        Helper_UI.SetText(txtBestGrade, GetGradeString(_grade));
        SetGradeSprite(bestGradeImage, _grade);
    }

    private void SetRank_Last(int _ranking, GDE_UserGrade _grade)
    {
        Helper_UI.SetText(txtLastRanking, GetRankString(_ranking));
        Helper_UI.SetText(txtLastGrade, GetGradeString(_grade));
        SetGradeSprite(lastGradeImage, _grade);
    }

    private void SetRank_Curr(int _ranking, GDE_UserGrade _grade)
    {
        Helper_UI.SetText(txtCurrRanking, GetRankString(_ranking));
        Helper_UI.SetText(txtCurrGrade, GetGradeString(_grade));
        SetGradeSprite(currGradeImage, _grade);
    }

    private void SetGradeSprite(Image _image, GDE_UserGrade _grade)
    {
        // GDE_UG_None hides the image and skips the sprite load entirely.
        bool bShow = GDE_UserGrade.GDE_UG_None != _grade;
        Helper_UI.SetActive(_image, bShow);
        if (bShow)
        {
            Helper_UI.SetSprite(_image, GetGradeIcon(_grade));
        }
    }

    /// <summary>
    /// Any rank of 0 or less shows "--". For example, 15 yields the LOBBY_FRIEND_RANKING string
    /// formatted with "15".
    /// </summary>
    private string GetRankString(int _ranking)
    {
        if (_ranking <= 0)
            return "--";

        return SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_FRIEND_RANKING", _ranking.ToString());
    }

    private string GetGradeString(GDE_UserGrade _grade)
    {
        if (_grade == GDE_UserGrade.GDE_UG_None)
        {
            return "--";
        }

        return UIUtility.GetAccount_Grade(_grade);
    }

    /// <summary>
    /// Returns null for GDE_UG_None. SetGradeSprite never calls it with that value.
    /// </summary>
    private Sprite GetGradeIcon(GDE_UserGrade _grade)
    {
        if (_grade == GDE_UserGrade.GDE_UG_None)
        {
            return null;
        }

        return UIUtility.LoadSprite_UserGrade(_grade);
    }

    /// <summary>
    /// Every slot is hidden first so that cards from a previously viewed user do not linger. A
    /// 5-card deck shows slots 0–4 and leaves 5–7 hidden. A 10-card deck shows slots 0–7, and the
    /// loop breaks at index 8. A null list leaves all slots hidden.
    /// </summary>
    private void SetCards(List<STARCARD> _deck_list)
    {
        int count = deckList.Length;

        // 전부 껐다 켜기
        for (int i = 0; i < count; ++i)
        {
            Helper_UI.SetActive(deckList[i], false);
        }

        if (null != _deck_list)
        {
            count = _deck_list.Count;
            for (int i = 0; i < count; ++i)
            {
                if (i >= deckList.Length)
                {
                    break;
                }

                Helper_UI.SetActive(deckList[i], true);
                deckList[i].SetOtherOwnedDeck(_deck_list[i]);
            }
        }
    }




    /// <summary>
    /// Does not show the popup; the window only appears when ReceiveUserInfo handles the reply. The
    /// parent window id is recorded on the popup before sending, so the button group can use it
    /// once the data arrives.
    /// </summary>
    public static void RequestUserInfo(long _serial_id, WindowID _parent_win_id)
    {
        Debug.LogFormat("RequestUserInfo. serial='{0}'", _serial_id);

        UI_PopupWindow_Profile wnd = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_PROFILE) as UI_PopupWindow_Profile;
        if (null != wnd)
        {
            wnd.parentWinID = _parent_win_id;
        }

        req_user_profile reqMsg = new req_user_profile();
        reqMsg.account_uid = _serial_id;

        SingletonComponent<Network.Game.CommunityHandler>.Instance.try_send(reqMsg);
    }

    /// <summary>
    /// The window is shown before it is filled. If no profile popup is registered, the reply is
    /// only logged and then dropped.
    /// </summary>
    public static void ReceiveUserInfo(long _serial_id, string _nick_name, int _level, int _delegate_id, string _guild_name, int _mark_id,
            List<STARCARD> _deck_list, int _best_rank, int _prev_rank, int _curr_rank)
    {
        Debug.LogFormat("ReceiveUserInfo. serial='{0}'", _serial_id);

        UI_PopupWindow_Profile wnd = AbstractGlobalInstance<WindowOutGameManager>.Get().GetWindow(WindowID.POPUP_WINDOW_PROFILE) as UI_PopupWindow_Profile;
        if (null != wnd)
        {
            AbstractGlobalInstance<WindowOutGameManager>.Get().ShowWindowLobby(wnd.WndID, true);

            wnd.SetUserInfo(_serial_id, _nick_name, _level, _delegate_id, _guild_name, _mark_id,
                _deck_list, _best_rank, _prev_rank, _curr_rank);
        }
    }
}
