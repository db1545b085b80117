// Stand-in for the publisher platform SDK wrapper (HSP: platform sign-in, terms, push, account
// mapping). No platform is present: useHSP is false, so the client uses its own dev login; the
// stand-in signs in no one, its waits end at once and its requests do nothing. Its logout hands on to
// the client's own logout (account_logout) and restarts the client to the login window.
using System.Collections;
using UnityEngine;

public class HSPMgr
{
	public enum LoginType
	{
		NONE,
	}

	public static bool useHSP = false;
	public static bool useInapp = false;

	static HSPMgr _instance;
	public static HSPMgr Instance { get { return _instance ?? (_instance = new HSPMgr()); } }

	public static void CreateInstance() { _instance = new HSPMgr(); }

	public IEnumerator WaitForInitialize() { yield break; }
	public IEnumerator WaitLoadServiceProperties() { yield break; }
	public IEnumerator WaitAgreeTerms() { yield break; }
	public IEnumerator WaitLogin() { yield break; }
	public IEnumerator WaitProductInfo() { yield break; }

	public bool IsPlatformLogin() { return false; }
	public bool IsFacebookActive() { return false; }
	public LoginType GetLoginType() { return LoginType.NONE; }
	public long GetMemberNo() { return 0; }
	public string GetTicket() { return string.Empty; }
	public string GetCountry() { return string.Empty; }

	public void GuestLogin() { Log("GuestLogin"); }
	public void GoogleLogin() { Log("GoogleLogin"); }
	public void GameCenterLogin() { Log("GameCenterLogin"); }
	public void FacebookLogin() { Log("FacebookLogin"); }
	public bool RequestGoogleMapping() { return false; }
	public bool RequestGameCenterMapping() { return false; }
	public bool RequestFacebookMapping() { return false; }
	public void CancelRemapping() { }
	public void UserSelect_CurrentData() { }
	public void UserSelect_PreviewData() { }
	public void InitPushNotification() { }
	public void Restart() { }

	public static void AgreeTerms() { }
	public static void ShowTermsOfService() { Log("ShowTermsOfService"); }
	public static void ShowPrivacyAgreement() { Log("ShowPrivacyAgreement"); }
	public static void ShowInquiry() { Log("ShowInquiry"); }
	public static void Logout()
	{
		Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.OnLogout();
		LoadTaskMgr.Restart();
	}
	public static void OnPause(bool _pause) { }
	public static void SetPushNotification(bool _on) { }
	public static void SetAdPushNotification(bool _on) { }
	public static void SetNightPushNotification(bool _on) { }

	static void Log(string _what) { Debug.Log("HSPMgr." + _what + ": no platform SDK."); }
}
