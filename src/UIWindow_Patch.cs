/*
 * Patch and login screen view. Awake links the components and wires the two terms toggles to
 * flags. The agree button is interactive only while both toggles are on. The agree, terms and
 * privacy buttons call HSPMgr. Each login button hides the login box and then starts the matching
 * HSPMgr login. SetProgressMsg fills the download slider and message, and SetDoingText sets the
 * status line.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Singleton.Data;

public class UIWindow_Patch : UILinker {
	//------------------------------------
	// Link variables
	//------------------------------------
	public GameObject	goTermsBox	= null;
	public Toggle		toggleTermsService	= null;
	public Toggle		togglePrivacy	= null;
	public Button		btnTermsAgree = null;

	public GameObject	goLoginBox	= null;
	public GameObject	progressBox	= null;
	public Button		btnGoogleLogin = null;
	public Button		btnGameCenterLogin = null;
	public Button		btnFaceboolLogin = null;

	public Text			txtCopyright   = null;
	public Text			txtDoing    = null;
	public Text			txtVersion	= null;

	/// <summary>
	/// Both flags start false, so the toggles show off and the agree button starts disabled until
	/// the player ticks both.
	/// </summary>
	bool				_isAgreeTerms	= false;
	bool				_isAgreePrivacy	= false;

	public enum DoingTxt
	{
		NONE,
		CHECK_VERSION,
		DOWNLOAD,
		GAMEINIT,
	}


	//------------------------------------
	// MonoBehaviour Functions
	//------------------------------------
	void Awake()
	{
		// Links must be resolved before listeners are attached or texts set below.
		LinkAllComponent();

		if (null != toggleTermsService) {
			toggleTermsService.onValueChanged.AddListener(OnTermsResult);
		}
		if (null != togglePrivacy) {
			togglePrivacy.onValueChanged.AddListener(OnPrivacyResult);
		}

		// Pushes the initial flag values into the toggles.
		Helper_UI.SetToggleOn(toggleTermsService, _isAgreeTerms);
		Helper_UI.SetToggleOn(togglePrivacy, _isAgreePrivacy);

		Helper_UI.SetActive(btnGoogleLogin, true);
		// Google is shown and Game Center hidden at start; Facebook is decided each time
		// SetVisibleLoginBox shows the box.
		Helper_UI.SetActive(btnGameCenterLogin, false);

		UpdateTermsButton();
		SetupCopyright();
		SetDoingText(DoingTxt.NONE, string.Empty);
	}

	void OnDestroy()
	{
		// Removes the listeners added in Awake.
		if (null != toggleTermsService) {
			toggleTermsService.onValueChanged.RemoveAllListeners();
		}
		if (null != togglePrivacy) {
			togglePrivacy.onValueChanged.RemoveAllListeners();
		}
	}

		
	//------------------------------------
	// GameObject Event Functions
	//------------------------------------
	void SetupCopyright()
	{
		string str_ver = string.Empty;
		string copyright_str = SingletonData<Localization>.Instance.GetLocalizeStr("COPYRIGHT");

		// For example, version 1.2.3 gives "v(1.2.3)".
		str_ver = string.Format("v({0})", AppInfo.RunTime.curGameVersion);
		txtCopyright.text = copyright_str;
		txtVersion.text = str_ver;
	}

	public void SetProgressMsg(int cur, int total)
	{
		// For example, cur 3 and total 10 set the fill to 0.3 and show "Downloading .. 3 / 10".
		float percent = cur / (float)total;
		Helper_Linker.SetImageFillAmount(this, "DL_Slider", percent);

		string msg = string.Format("Downloading .. {0} / {1}", cur, total);
		Helper_Linker.SetText(this, "DL_Msg", msg);
	}

	public void SetDoingText(DoingTxt dt, string str_param)
	{
		// NONE clears the status line instead of looking up text.
		if(DoingTxt.NONE == dt) {
			txtDoing.text = string.Empty;
			return ;
		}

		txtDoing.text = GetDoingText(dt, str_param);
	}

	public string GetDoingText(DoingTxt dt, string str_param)
	{
		string localized_str;

		// Only CHECK_VERSION and GAMEINIT produce text, and DOWNLOAD falls to the empty default.
		// CHECK_VERSION ignores str_param, while GAMEINIT appends it at text size 13.
		switch(dt) {
		case DoingTxt.CHECK_VERSION:
			localized_str = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_LOGIN_DOWNLOAD_CHECK_VER");
			break;

		case DoingTxt.GAMEINIT:
			localized_str = SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_LOGIN_DOWNLOAD_INITIALIZE");
			return string.Format(localized_str+ "<size=13> {0}</size>", str_param);
		default :
			return string.Empty;
		}
		return localized_str;
	}

	// terms
	public void SetVisibleTermsBox(bool _is_show)
	{		
		Helper_UI.SetActive(goTermsBox, _is_show);
	}

	void OnTermsResult(bool _is_ok)
	{
		_isAgreeTerms = _is_ok;
		UpdateTermsButton();
	}

	void OnPrivacyResult(bool _is_ok)
	{
		_isAgreePrivacy = _is_ok;
		UpdateTermsButton();
	}

	public void OnClick_ShowTermsOfService()
	{
		HSPMgr.ShowTermsOfService();
	}

	public void OnClick_ShowPrivacyAgree()
	{
		HSPMgr.ShowPrivacyAgreement();
	}

	public void OnClick_Agree()
	{						
		HSPMgr.AgreeTerms();
	}

	void UpdateTermsButton()
	{
		// True only when both the terms and privacy toggles are on.
		bool is_active = _isAgreeTerms && _isAgreePrivacy;
		Helper_UI.SetInteractive(btnTermsAgree, is_active);
	}

	// Login
	public void SetVisibleLoginBox(bool _is_show)
	{	
		if(_is_show) {
			// Facebook availability is queried only when the box is being shown.
			bool showFacebookBtn = HSPMgr.Instance.IsFacebookActive();
			Helper_UI.SetActive(btnFaceboolLogin, showFacebookBtn);
		}

		Helper_UI.SetActive(goLoginBox, _is_show);			

		// Clears the status text while the login box is visible.
		if(_is_show) {
			SetDoingText(DoingTxt.NONE, string.Empty);
		}
	}

	public void SetVisibleProgressBox(bool _is_show)
	{
		Helper_UI.SetActive(progressBox, _is_show);
	}

	public void OnClick_GuestLogin()
	{
		// Hides the box before starting login, as every login handler here does.
		SetVisibleLoginBox(false);
		HSPMgr.Instance.GuestLogin();
	}

	public void OnClick_GoogleLogin()
	{
		SetVisibleLoginBox(false);
		HSPMgr.Instance.GoogleLogin();
	}

	public void OnClick_GameCenter()
	{
		SetVisibleLoginBox(false);
		HSPMgr.Instance.GameCenterLogin();
	}

	public void OnClick_FacebookLogin()
	{
		SetVisibleLoginBox(false);
		HSPMgr.Instance.FacebookLogin();
	}
}
