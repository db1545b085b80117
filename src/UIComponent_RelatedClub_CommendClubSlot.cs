/*
 * Fills one club row of a recommendation list from a CLUB_RECOMMEND record. Clicking the row asks
 * the lobby status to open that club's info using the stored club UID. Init must run before a
 * click for the UID to be set, and Clear resets only that UID.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// Desc : 추천 클럽 슬롯
/// 
/// Date : 2016-01-15
/// 
/// </summary>
public class UIComponent_RelatedClub_CommendClubSlot : MonoBehaviour
{
    public Image markImage;      // 클럽마크 이미지
    public Text clubNameText;    // 클럽명
    public Text memberCountText; // 멤버수
    public Image rankGradeImage; // 랭크등급 이미지
    public Text rankText;        // 순위

    private long _clubUID; // 클럽고유번호

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public void Init(common.dto.web.CLUB_RECOMMEND _data)
    {
        // A null record returns at once, so the slot keeps the UID and display it already had.
        if (null == _data) {
            return;
        }

        // The UID is stored before any widget check, so the click still targets this club even
        // when no widgets are assigned.
        _clubUID = _data.CLUB_UID;

        if (null != markImage) {
            markImage.sprite = UIUtility.LoadSprite_ClubMark(_data.CLUB_MARK_ID);
        }

        if (null != clubNameText) {
            clubNameText.text = _data.CLUB_NAME;
        }

        if (null != memberCountText) {
            // Current and maximum member counts are the two arguments of the LOBBY_COMMON_COUNT
            // localized text.
            memberCountText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", _data.MEMBER_COUNT.ToString(), _data.MAX_MEMBER_COUNT.ToString());
        }

        if (null != rankGradeImage) {
            rankGradeImage.sprite = UIUtility.LoadSprite_ClubGrade(_data.CURR_GRADE_ID);
        }

        if (null != rankText) {
            // rankText shows the club's TROPHY value through the money-string formatter, not a
            // list position.
            rankText.text = UIUtility.Util_MakeMoneyString_InsertComma(_data.TROPHY);
        }
    }

    /// <summary>
    /// 
    /// 리셋
    /// 
    /// </summary>
    public void Clear()
    {
        // After Clear a click passes 0 to TryClub_ClubInfo until Init runs again.
        _clubUID = 0L;
    }

    /// <summary>
    /// 
    /// 클릭이벤트 - 클럽정보보기
    /// 
    /// </summary>
    public void OnBtnClick_ClubInfo()
    {
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubInfo(_clubUID);
    }
}
