/*
 * Copies a CLUB record into whichever of the panel's images and texts are assigned, loading
 * sprites through UIUtility and formatting the member count through localization. It keeps no
 * state of its own, so calling Init again with another record simply overwrites the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 클럽정보 표시
/// 
/// Date : 2016-01-04
/// 
/// </summary>
public class UIComponent_RelatedClub_Info : MonoBehaviour
{
    public Image markImage;       // 클럽마크 이미지
    public Image countyImage;     // 클럽국가 이미지
    public Text clubNameText;     // 클럽명
    public Text clubIntroText;    // 클럽소개
    public Image rankGradeImage;  // 랭크등급 이미지
    
    public Text masterNameText;  // 클럽장명
    public Text memberCountText; // 멤버수
    public Text rankText;        // 순위

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public void Init(common.dto.web.CLUB _data)
    {
        // A null record leaves the panel showing its previous contents.
        if (null == _data) {
            return;
        }

        if (null != markImage) {
            markImage.sprite = UIUtility.LoadSprite_ClubMark(_data.CLUB_MARK_ID);
        }

        if( null != countyImage )
        {
            // The flag sprite is looked up by the club's CLUB_MCC value.
            countyImage.sprite = UIUtility.LoadSprite_Country( _data.CLUB_MCC );
        }

        if (null != clubNameText) {
            clubNameText.text = _data.CLUB_NAME;
        }

        if (null != clubIntroText) {
            clubIntroText.text = _data.CLUB_INTRO;
        }

        if (null != masterNameText) {
            masterNameText.text = _data.OWNER_NICKNAME;
        }

        if (null != memberCountText) {
            // The LOBBY_COMMON_COUNT key receives the current and maximum member counts as its two
            // arguments.
            memberCountText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", _data.MEMBER_COUNT.ToString(), _data.MAX_MEMBER_COUNT.ToString());
        }

        if (null != rankGradeImage) {
            rankGradeImage.sprite = UIUtility.LoadSprite_ClubGrade(_data.CURR_GRADE_ID);
        }

        if (null != rankText) {
            // rankText receives the trophy total, formatted by the money-string helper, rather
            // than a ranking position.
            rankText.text = UIUtility.Util_MakeMoneyString_InsertComma(_data.TROPHY);
        }
    }
}
