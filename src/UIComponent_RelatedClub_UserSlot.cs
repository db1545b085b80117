/*
 * Displays one club member row and, on click, opens that member's profile popup. Init copies the
 * account UID, nickname and member grade into protected properties, so subclasses overriding the
 * virtual Init and Clear can read them. It also keeps the parent window id that goes with the
 * profile request. Clear resets all of them, and clicks are then ignored because the account UID
 * is 0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 클럽 회원 슬롯
/// 
/// Date : 2016-01-06
/// 
/// </summary>
public class UIComponent_RelatedClub_UserSlot : MonoBehaviour
{
    public Image usserImage;      // 유저 캐릭터
    public Text userNameText;     // 별명
    public Text userRankText;     // 유저순위
    public Image usserGradeImage; // 유저 등급
    public Text userGradeText;    // 유저 등급명
    public Image memberGradeImage;// 멤버등급

    /// <summary>
    /// 
    /// 유저고유번호
    /// </summary>
    protected long accountUID { get; private set; }

    /// <summary>
    /// 
    /// 유저 별명
    /// 
    /// </summary>
    protected string nickName { get; private set; }

    /// <summary>
    /// 
    /// 유저 멤버 등급
    /// 
    /// </summary>
    protected common.dto.web.MEMBER_GRADE memberGrade{ get; private set; }

    /// <summary>
    /// Sent with the profile request; Init sets it and Clear resets it to NONE.
    /// </summary>
    private RenneRa.Window.WindowID _parentWinID;

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public virtual void Init(common.dto.web.CLUB_MEMBER _data, RenneRa.Window.WindowID _parent_win_id)
    {
        // A null record returns before any state is written, so the slot keeps the previous
        // member's UID as its click target.
        if (null == _data) {
            return;
        }

        _parentWinID = _parent_win_id;
        accountUID = _data.ACCOUNT_UID;
        nickName = _data.NICKNAME;
        memberGrade = _data.MEMBER_GRADE;
        

        if (null != memberGradeImage) {

            // The member-grade badge is hidden when no sprite exists for the grade, and shown with
            // that sprite otherwise.
            Sprite sp = UIUtility.LoadSprite_ClubMemberGrade(memberGrade);

            bool isvalid = null != sp;
            Helper_UI.SetActive(memberGradeImage, isvalid);

            if (isvalid) {
                memberGradeImage.sprite = sp;
            }
        }

        if (null != usserImage) {
            usserImage.sprite = UIUtility.LoadSprite_CharacterIcon(_data.USE_CHARACTER_ID);
        }

        if (null != userNameText) {
            userNameText.text = _data.NICKNAME;
        }

        if (null != userRankText) {
            // A rank of 0 or below shows a dash instead of a number: CURR_RANK 0 gives "- " and 42
            // gives "42", which then fills the LOBBY_RANKING_RANK text.
            string rank = (0 < _data.CURR_RANK ? _data.CURR_RANK.ToString() : "- ");
            userRankText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANKING_RANK", rank);   
        }

        if (null != usserGradeImage) {
            usserGradeImage.sprite = UIUtility.LoadSprite_UserGrade(_data.USER_GRADE_ID);
        }

        if (null != userGradeText) {
            userGradeText.text = UIUtility.GetAccount_Grade(_data.USER_GRADE_ID);
        }
    }

    /// <summary>
    /// 
    /// 리셋
    /// 
    /// </summary>
    public virtual void Clear()
    {
        accountUID = 0L;
        nickName = String.Empty;
        memberGrade = common.dto.web.MEMBER_GRADE.none;
        _parentWinID = RenneRa.Window.WindowID.NONE;
    }

    /// <summary>
    /// 
    /// 클릭이벤트 - 개인정보보기
    /// 
    /// </summary>
    public void OnBtnClick_UserInfo()
    {
        // Only a positive UID sends a request, so cleared or uninitialized slots do nothing on
        // click.
        if (0L < accountUID) {
            UI_PopupWindow_Profile.RequestUserInfo(accountUID, _parentWinID);
        }
    }
}
