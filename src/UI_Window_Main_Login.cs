/*
 * Handles the login button. It builds either an HSP account login request, with device ID, game
 * version and HSP credentials, or a dev request, and sends it through HttpProtocolManager unless a
 * response is already pending. Both responses go to a shared handler. That handler stops
 * non-admins during server maintenance, starts the tutorial on a first login, or asks for a
 * nickname if none is set. Otherwise it validates an unfinished game stage for reentry or requests
 * the shop product list. The window hides itself at the end of every path except maintenance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Network.Web.Client;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;
using common.net.msg.web;
using LitJson;

public class UI_Window_Main_Login : WindowOutGame
{
	/// <summary>
	/// Sent as request.game_no in the HSP login request.
	/// </summary>
	private const int GAME_NO = 0;

	protected	UILinker	Linker;
	public GameObject goTouchText;

	public UI_Window_Main_Login()
		: base( RenneRa.Window.WindowID.BEGIN_OUTGAME_MAIN_WINDOW, false )
	{
	}
	
	protected override void InitWindow()
	{
		Linker		= GetComponent< UILinker >();
		Linker.LinkAllComponent();

		base.InitWindow();
	}

	public void SetWindowData()
	{
		SetupComponent();
        LobbyController.Instance.SetPatchMessage(UIWindow_Patch.DoingTxt.NONE, string.Empty);
    }
	
	private void SetupComponent()
	{
	}

	public void OnBtnClick_Login()
	{
		OnRequest_Login();
    }

	private void OnRequest_Login()
    {
		// The touch hint is hidden before the pending-response check, so it also stays hidden when
		// the request is skipped.
		goTouchText.SetActive(false);
		string mcc_country = "kr";
		if (HSPMgr.useHSP)
		{
			mcc_country = HSPMgr.Instance.GetCountry();
		}

		short mcc = common.util.MccCode.GetMcc(mcc_country);
        // A pending HTTP response blocks a second login request.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

		if (HSPMgr.useHSP)
		{
			common.net.msg.web.request.account_login request = new common.net.msg.web.request.account_login();
			request.account_id = string.Empty;
			request.password = string.Empty;
			request.device_id = Singleton.Data.SingletonData<SceneSharedData>.Instance.DeviceID;
			request.game_version = AppInfo.RunTime.curGameVersion;
			request.game_no = GAME_NO;

			request.hsp_login_type = (int)HSPMgr.Instance.GetLoginType();
			request.member_no = HSPMgr.Instance.GetMemberNo();
			request.auth_ticket = HSPMgr.Instance.GetTicket();

			request.mcc = mcc;

			request.m_os_type = GetOSType();

			// The request is constructed just above; the matching success callback is chosen by
			// request type.
			if (request != null)
			{
				HttpProtocolManager.GetInstance().Request(request, new System.Action<common.net.msg.web.response.header>(this.OnSuccess_Login), null);
			}
		}
		else
		{
			common.net.msg.web.request.account_login_dev request = new common.net.msg.web.request.account_login_dev();
			request.mcc = mcc;
			request.m_os_type = GetOSType();
			if (request != null)
			{
				HttpProtocolManager.GetInstance().Request(request, new System.Action<common.net.msg.web.response.header>(this.OnSuccess_Login_Dev), null);
			}
		}
    }



	private static common.dto.web.os_type GetOSType()
	{
		common.dto.web.os_type _m_os_type = common.dto.web.os_type.none;

		// Returns os_type.editor on every platform; both request types send this value.
		_m_os_type = common.dto.web.os_type.editor;

	    return _m_os_type;
	}

    private void OnSuccess_Login(common.net.msg.web.response.header response)
    {
        // Both response types expose account_info and stage_info, and these feed the shared
        // handler.
        common.net.msg.web.response.account_login rAccountLogin = response as common.net.msg.web.response.account_login;
		AbstractGlobalInstance<LobbyManager>.Get().SetAccountData(rAccountLogin);

		OnSuccess_Login_common(rAccountLogin.account_info, rAccountLogin.stage_info);
    }

	private void OnSuccess_Login_Dev(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.account_login_dev rAccountLogin = response as common.net.msg.web.response.account_login_dev;
		AbstractGlobalInstance<LobbyManager>.Get().SetAccountData(rAccountLogin);

		OnSuccess_Login_common(rAccountLogin.account_info, rAccountLogin.stage_info);
	}


	private void OnSuccess_Login_common(common.dto.web.ACCOUNT _account_info, common.dto.web.STAGE _stage_info)
	{
		// 점검중이면 work를 꺼버린다.
		if (ServerConfig.IsCurrentServerInspection() 
		    && _account_info.ISADMIN == 0)
		{
			// Only accounts with ISADMIN == 0 are stopped. The popup's button leads to
			// OnClick_Inspection, which quits, and HideWindow is not reached.
			string ment = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_SERVERMAINTENANCE");
			UICommon_Popup.Show(new System.Action<bool>(this.OnClick_Inspection), string.Empty, ment, EMessageButtonType.OK, string.Empty, string.Empty);

			return;
		}

		UIDevConsole.CreateInstance();

		bool bFirstLogin = false;
		
		// Counts as a first login only when the tutorial is incomplete and the "First_Time_Play"
		// pref key is absent.
		if (!AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsTutorialComplete() )
		{
			if( !PlayerPrefs.HasKey("First_Time_Play") )
			{
				bFirstLogin = true;	
			}
		}

		if ( bFirstLogin ) 
		{
			//첫 로그인인 경우
			GameOption.ClearPlayerPrefs();
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SaveTutorial();
			//닉네임은 튜토리얼 끝나고 
			AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorialChapter();
		} 
		else 
		{
			// A null or empty nickname sends the player to nickname creation before any stage or
			// shop handling.
			if ( _account_info.NICKNAME == null || _account_info.NICKNAME == string.Empty ) 
			{
				AbstractGlobalInstance<LobbyUI>.Get().MainUI_ShowCreateNickName();
			} 
			else 
			{
				Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.IsAliveSession();

				// Reentry is attempted only when the stage UID is positive and an IP is present;
				// otherwise the shop product list is requested.
				if (_stage_info.STAGE_UID > 0 && !string.IsNullOrEmpty(_stage_info.IP))
				{
                    //게임 서버 주소와 접속 게임 번호 있는 경우
                    string server_ip = _stage_info.IP;
                    int server_port = _stage_info.PORT;
                    // Taken from _stage_info, the value tested above.
                    long stage_uid = _stage_info.STAGE_UID;

                    // The port is narrowed to ushort for ConnectionInfo, and Reenter marks this as
                    // a return to an existing stage.
                    Singleton.Data.SingletonData<SceneSharedData>.Instance.GameSrvInfo = new Network.Game.ConnectionInfo(server_ip, (ushort)server_port, stage_uid);
					Singleton.Data.SingletonData<SceneSharedData>.Instance.GameSrvInfo.Reenter = true;
					
					//게임 타입 코드
					int nGameTypeCode = _stage_info.GAMEINFO_ID;
					Singleton.Data.SingletonData<SceneSharedData>.Instance.GameInfoID = nGameTypeCode;

					// 유효한 게임인지 체크
					Singleton.Component.SingletonComponent<NetProcessorManager>.Instance.StartNetProcess(NetProcessorManager.NetProcessorType.ValidateGame, this.OnCompleteNetProcessor_ValidateGame, NetProcessor.NetStateID.VALIDATE_GAME_CONNECT);
                }
                else
                {
					AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList();
				}
			}
		}

		Singleton.Component.SingletonComponent<ChatDataMgr>.Instance.TestChatData();

		HideWindow( false );
    }
    private void OnCompleteNetProcessor_ValidateGame( int IsValidStage )
	{
		// A positive result loads the game. Otherwise the stored server info is cleared so no
		// reentry happens, and the flow falls back to the shop list as in the no-stage branch.
		if( IsValidStage > 0 )
		{
			Singleton.Component.SingletonComponent<LoadTaskMgr>.Instance.MakeTask_GotoGame(LoadPageType.LoadPage_GameTipImg);    
		}
		else
		{
			Singleton.Data.SingletonData<SceneSharedData>.Instance.GameSrvInfo = null;
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList();
		}
	}

	private void OnClick_Inspection(bool _is_ok)
	{
		// Opens the maintenance URL if one is configured, then quits whatever button value
		// arrives.
		string url = ServerConfig.GetCurrentServerInspectionURL();
		if (!string.IsNullOrEmpty(url))
		{
			Application.OpenURL(url);
		}
		
		LoadTaskMgr.DoQuit();
	}

}
