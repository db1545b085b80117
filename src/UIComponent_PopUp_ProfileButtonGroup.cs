/*
 * Chooses which action buttons a profile popup shows and handles their clicks. Init stores the
 * target user's serial id and nickname, hides every button, and then shows a set picked by the
 * window that opened the profile. In the community window, club owners and sub owners get join and
 * reject; others get cancel and friend. In chat the set is cancel, block and friend, and any other
 * window gets cancel and friend. The cancel, block and friend handlers also close the profile
 * popup.
 */
using UnityEngine;

using common.dto.web;
using Singleton.Component;
using Singleton.Data;
using RenneRa.Window;

public class UIComponent_PopUp_ProfileButtonGroup : MonoBehaviour
{
    /// <summary>
    /// Indexed by BtnType, so it must hold exactly BtnType.End (5) entries in that order.
    /// </summary>
    public GameObject[] btnArray = null;

    /// <summary>
    /// Each value is an index into btnArray; End is the count, not a button.
    /// </summary>
    enum BtnType
    {
        Cancel = 0,
        Exclude = 1,
        Friend = 2,
        ClubReject=3,   // 가입거절
        ClubJoin = 4,   // 가입허가

        End,
    };

    /// <summary>
    /// Init stores the target user here for the click handlers; until Init runs they keep their
    /// defaults.
    /// </summary>
    private long _serialID = 0;
    private string _nickName;
    
    //------------------------------------------------------------------------------------
 
    public void Init ( WindowID _parent_win_id , long _serial_id , string _nick_name )
    {
        _serialID = _serial_id;
        _nickName = _nick_name;

        // An empty array skips all button setup.
        if ( 0 < btnArray.Length )
        {
            HideAllBtn();

            // Buttons are hidden before this check, so a wrongly sized array leaves them all
            // hidden instead of indexing past its end.
            if ( (int)BtnType.End != btnArray.Length )
            {
                return;
            }

            switch ( _parent_win_id )
            {
                case WindowID.SWIPE_WINDOW_COMMUNITY:
                
                    CLUB_MEMBER myinfo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myMemberInfo;
                    // Owners and sub owners review join requests, so they get accept and reject in
                    // place of cancel and friend.
                    if ( null != myinfo && ( MEMBER_GRADE.owner == myinfo.MEMBER_GRADE || MEMBER_GRADE.sub_owner == myinfo.MEMBER_GRADE ) )
                    {
                        Helper_UI.SetActive(btnArray[(int)BtnType.ClubJoin], true);
                        Helper_UI.SetActive(btnArray[(int)BtnType.ClubReject], true);
                    }
                    else
                    {
                        Helper_UI.SetActive(btnArray[(int)BtnType.Cancel], true);
                        Helper_UI.SetActive(btnArray[(int)BtnType.Friend], IsActiveBtn_Friend(_serial_id));
                    }

                break;

                case WindowID.POPUP_WINDOW_CHATTING:

                    Helper_UI.SetActive(btnArray[(int)BtnType.Cancel], true);
                    // Block is shown only while the nickname is not blocked yet.
                    Helper_UI.SetActive(btnArray[(int)BtnType.Exclude], IsActiveBtn_Exclude(_nick_name));
                    // In chat the friend button is shown without the friend or self check used in
                    // the other windows.
                    Helper_UI.SetActive(btnArray[(int)BtnType.Friend], true);

                break;

                default:

                    Helper_UI.SetActive(btnArray[(int)BtnType.Cancel], true);
                    Helper_UI.SetActive(btnArray[(int)BtnType.Friend], IsActiveBtn_Friend(_serial_id));

                break;
            }
        }
    }

    //------------------------------------------------------------------------------------

    private void HideAllBtn ()
    {
        int btn_count = btnArray.Length;
        for ( int i = 0; i < btn_count; ++i )
        {
            Helper_UI.SetActive(btnArray[i],false);
        }
    }

    //------------------------------------------------------------------------------------

    private bool IsActiveBtn_Exclude ( string _nick_name )
    {
        // 채팅차단 유저인지 체크 
        return !ChatExcludeUserList.HasExcludeBy(_nick_name);
    }

    //------------------------------------------------------------------------------------

    private bool IsActiveBtn_Friend ( long _serial_id )
    {
        // 친구 유저인지 체크
        bool found_friend = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.HasFriend(_serial_id);
        // Comparing with this client's own account serial keeps the friend button off one's own
        // profile.
        bool is_me = ( ( _serial_id == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountSerialID() ) ? true : false );

        // True only for another user who is not already in the friend list.
        return ( ( false == is_me ) && ( false == found_friend ) ? true : false );
    }

    //------------------------------------------------------------------------------------

    //--------------------------------------- UI Button Event --------------------------------------

    public void OnBtnClick_Cancel ()
    {
        // 취소버튼 클릭
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PROFILE, true);
    }

    //------------------------------------------------------------------------------------

    public void OnBtnClick_Exclude ()
    {
        // 채팅 차단 버튼
        ChatExcludeUserList.AddExcludeList(_nickName);

        // The nickname is filled into the localized block message, which is posted to chat as a
        // system message.
        string log_str = SingletonData<Localization>.Instance.GetLocalizeStr("CHAT_EXCLUD_USER",new string[]{_nickName});
        SingletonComponent<ChatDataMgr>.Instance.PrintSystemMsg(log_str);

        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PROFILE, true);
    }

    //------------------------------------------------------------------------------------

    public void OnBtnClick_Friend ()
    {
        // 대상 user에게 친구요청 패킷을 전송
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryFriend_Add(_serialID,_nickName);

        // The popup closes after the request is sent; the club handlers below leave it open.
        AbstractGlobalInstance<WindowOutGameManager>.Get().HideWindowLobby(WindowID.POPUP_WINDOW_PROFILE, true);
    }

    //------------------------------------------------------------------------------------

    public void OnBtnClick_ClubReject ()
    {
        //가입거절
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_RejectClubJoin(_serialID);
    }

    //------------------------------------------------------------------------------------

    public void OnBtnClick_ClubJoin ()
    {
        //가입허가
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_AcceptClubJoin(_serialID);     
    }

    //------------------------------------------------------------------------------------

    //--------------------------------------- UI Button Event --------------------------------------
}
