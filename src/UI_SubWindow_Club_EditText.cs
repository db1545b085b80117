/*
 * Sub-window that edits either the club notice or the club introduction, chosen by the flag passed
 * to Init. The flag picks the title, placeholder and starting text, and which save request is
 * sent. A character counter follows each input change. Closing resets the flag and empties the
 * input.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UI_SubWindow_Club_EditText : SubWindowBase
{
    public Text titleText;
    public Text placeholderText;
    public Text countText;
    public InputField inputField;

    /// <summary>
    /// true for the notice, false for the introduction; read by OnBtnClick_Save.
    /// </summary>
    private bool _isNotice = false;

    #region Open & Close
    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        AddEscapeWindow(CloseSubWindow);
    }

    public override void CloseSubWindow()
    {
        _isNotice = false;
        if (null != inputField)
            inputField.text = string.Empty;

        RemoveEscapeWindow();
        base.CloseSubWindow();
    }
    #endregion

    #region Public Func
    // 텍스트 최대 개수
    private const int EDIT_TEXT_MAX = 150;

    /// <summary>
    /// 초기화
    /// </summary>
    public void Init(bool _is_notice)
    {
        _isNotice = _is_notice;

        OpenSubWindow();

        common.dto.web.CLUB clubData = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.myClubInfo;
        // The window is already open here, so with no club info it stays open without new texts.
        if (null == clubData)
            return;

        string localKey = string.Empty;
        if (null != titleText)
        {
            localKey = _is_notice ? "LOBBY_CLUB_EDIT_CLUBNOTICE" : "LOBBY_CLUB_EDIT_CLUBDESC";
            titleText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(localKey);
        }

        if (null != placeholderText)
        {
            localKey = _is_notice ? "LOBBY_CLUB_CLUBNOTICE_FAILTONOTEXT" : "LOBBY_CLUB_CREATECLUB_CLUBDESC_DESC";
            placeholderText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(localKey);
        }

        if (null != inputField)
            inputField.text = _is_notice ? clubData.CLUB_NOTICE : clubData.CLUB_INTRO;

        // Counted after the starting text is placed, e.g. a 40-character introduction shows 40
        // against 150.
        SetCount();
    }

    // 텍스트 카운트 셋팅
    private void SetCount()
    {
        // EDIT_TEXT_MAX is only shown as the limit here; the localized LOBBY_COMMON_COUNT string
        // receives the current length and the limit.
        if(null != countText)
        {
            countText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT", inputField.text.Length.ToString(), EDIT_TEXT_MAX.ToString());
        }
    }
    #endregion

    #region Event Func
    // 입력 체크
    public void OnChangedInputText()
    {
        SetCount();
    }

    // save 버튼
    public void OnBtnClick_Save()
    {
        if (null == inputField)
            return;

        // Uses the same flag that Init set; CloseSubWindow resets it to false.
        if(_isNotice)
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubNotice(inputField.text);
        else
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.TryClub_ClubIntro(inputField.text);
    }
    #endregion
}
