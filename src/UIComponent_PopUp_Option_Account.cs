/*
 * Account option page: Awake creates a character display once and removes its click handling. Each
 * OpenSubWindow refills the flag, nickname, ID, in-use character and logout label. Button handlers
 * forward terms, inquiry and logout to HSPMgr, and the tutorial button goes through LobbyUI.
 */
using UnityEngine;
using UnityEngine.UI;
using common;

public class UIComponent_PopUp_Option_Account : SubWindowBase
{
    public Image countryImage;
    public Text txtLogout;
    public Text userNameText;
    public Text userIDText;
    public RectTransform characterContainer; // 계정정보 캐릭터 셋팅

    /// <summary>
    /// Created once in Awake and reused on every open.
    /// </summary>
    UIComponent_Character _lobbyChar = null;

    /// <summary>
    /// Factor applied to both axes of the character display.
    /// </summary>
    const float CHARACTE_SCALE = 2.4f;

    void Awake()
    {
        if (null == _lobbyChar)
        {
            // Object.Destroy takes effect at the end of the frame, so the button component lingers
            // until then.
            _lobbyChar = UIComponent_Character.CreateComponent(characterContainer);
            // 클릭 기능을 제거한다.
            UIButton btn = _lobbyChar.GetComponent<UIButton>();
            if (null != btn)
            {
                Object.Destroy(btn);
            }
        }
    }

    /// <summary>
    /// Base open runs first, then every displayed value is refreshed so it matches the current
    /// account.
    /// </summary>
    public override void OpenSubWindow()
    {
        base.OpenSubWindow();
        Init();
    }

    void Init()
    {
        string accountSerialID = LobbyManager.Get().LobbyStatus.GetAccountSerialID().ToString();
		// When HSPMgr.useHSP is set, the member number replaces the account serial ID as the shown
		// ID.
		if (HSPMgr.useHSP)
		{
			accountSerialID = HSPMgr.Instance.GetMemberNo().ToString();
		}
        // Flag chosen by the account's Mcc; with no match the previous sprite stays.
        GDS_ClientDefine.GDS_Country countryData = GameDB.instance.FindCountry(LobbyManager.Get().LobbyStatus.GetMcc());
        if (countryData != null) {
            var sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, countryData.FlagImage);
            Helper_UI.SetSprite(countryImage, sprite);
        }
        Helper_UI.SetText(userNameText, LobbyManager.Get().LobbyStatus.GetAccountNickName());
        Helper_UI.SetText(userIDText, accountSerialID);
        SetCharater();

        UpdateLogoutButton();
    }

    /// <summary>
    /// Shows the in-use character only when both it and the display exist; otherwise the display
    /// keeps its current state.
    /// </summary>
    void SetCharater()
    {
        common.dto.web.CHARACTER _inuseChar = LobbyManager.Get().LobbyStatus.GetInUseCharacter();
        if (null != _inuseChar && null != _lobbyChar)
        {
            Helper_UI.SetActive(_lobbyChar, true);

            // Example: both x and y become 2.4.
            Vector2 v = Vector2.one;
            v.x = CHARACTE_SCALE;
            v.y = CHARACTE_SCALE;
            _lobbyChar.transform.localScale = v;

            _lobbyChar.SetUIData(_inuseChar.CHARACTER_ID);
            _lobbyChar.SetTransform(Vector2.zero, common.logic.game.LookDirection.RIGHT);
        }
    }

    /// <summary>
    /// Public so the label can be refreshed after the login state changes as well as on open.
    /// </summary>
    public void UpdateLogoutButton()
    {
        if (null == txtLogout)
        {
            return;
        }
        string localizeKey = "KEY_LOGOUT";
        // With HSPMgr in use but no platform login, the remapping label is shown instead of
        // logout.
        if (HSPMgr.useHSP && !HSPMgr.Instance.IsPlatformLogin())
        {
            localizeKey = "KEY_REMAPPING_ACCOUNT";
        }
        string localize = Localization.Instance.GetLocalizeStr(localizeKey);
        Helper_UI.SetText(txtLogout, localize);
    }
    public void OnBtnClicked_Terms()
    {
        HSPMgr.ShowTermsOfService();
    }

    public void OnBtnClicked_Inquiry()
    {
        HSPMgr.ShowInquiry();
    }

    public void OnBtnClicked_Logout()
    {
		HSPMgr.Logout();
	}

	public void OnBtnClicked_Tutorial()
	{
        // Opens the tutorial chapter, then hides the options.
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorialChapter();
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_HideOption();
	}
}
