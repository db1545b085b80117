/*
 * Handles nickname entry. OnInput_NickName checks the typed text locally, OnBtnClick_Create sends
 * an account_nickname_update request through HttpProtocolManager, and the callbacks either store
 * the server's nickname and close the window or show a localized alert. Alerts use a two-state
 * flow: SHOW makes AlramText visible and counts ut down each Update, then READY hides it again.
 * InitWindow builds both states, and every ChangeState call in the code targets one of them.
 */
using Network.Web.Client;
using common.net.msg.web.request;
using common.net.msg.web.response;
using common.util;
using common.net.msg.web;

using UnityEngine;
using UnityEngine.UI;
using System;

public class UI_Window_Main_CreateNickName : WindowOutGame 
{
	/// <summary>
	/// NONE is never registered in MakeFlowControl; only READY and SHOW have handlers.
	/// </summary>
	private enum StateID
	{
		NONE,
		READY,
		SHOW,
	}

	[SerializeField]
	private Text 								AlramText;
	
	protected string NickName;
	
	/// <summary>
	/// Remaining alert time in seconds. It is set on entering SHOW and reduced by frame time.
	/// </summary>
	private float 								ut;

	private FlowController_State<StateID> 		FlowControl = new FlowController_State<StateID>(); 
	
	public UI_Window_Main_CreateNickName()
		: base( RenneRa.Window.WindowID.MAIN_WINDOW_CREATE_NICKNAME, true )
	{
	}	
	
	protected override void InitWindow() { 
		// Registers the READY and SHOW states that Update, the input check and the error callback
		// switch between.
		MakeFlowControl();
		
		base.InitWindow();
	}

	private void Update()
	{
		// Drives the SHOW countdown each frame; READY has no update handler, so nothing happens
		// here while it is active.
		FlowControl.UpdateState();
	}



	public void OnInput_NickName( Text value )
	{
		// An empty or rejected name stores an empty NickName, which keeps OnBtnClick_Create from
		// sending a request.
		string name = Helper_UI.GetText( value, string.Empty );
		// An empty entry skips the pattern check and is stored as empty directly.
		if ( string.IsNullOrEmpty(name) == false )
		{
			// A name that fails CheckNickName gets the same banned-name message that the server's
			// nick_disallowed result shows.
			if( RegularExpression.CheckNickName( name ) == false )
			{
				AlramText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_BANNED" );
				FlowControl.ChangeState( StateID.SHOW );

				name = string.Empty;
			}
		}
		
		NickName = name;
	}


	public void OnBtnClick_Create()
	{
		// NickName holds the last accepted input; the text field itself is not read again here.
		if ( string.IsNullOrEmpty( NickName ) == false )
		{
			OnRequest_CreateNickName();	
		}
	}

    private void OnRequest_CreateNickName()
    {
        // Only one request may be pending; a tap during a pending request is dropped, not queued.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse)
        {
            return;
        }

        common.net.msg.web.request.account_nickname_update request = new common.net.msg.web.request.account_nickname_update(NickName);
        common.log.error("count");
        if (request != null)
        {
            // Success and error go to separate callbacks, and OnError_Login maps the server's
            // rejection codes to messages.
            HttpProtocolManager.GetInstance().Request(request, new System.Action<common.net.msg.web.response.header>(OnSuccess_CreateNickName), new System.Action<common.net.msg.web.result, common.net.msg.web.response.header>(this.OnError_Login));
        }
    }
	
    private void OnSuccess_CreateNickName(common.net.msg.web.response.header response)
    {
        // Any non-zero result code here is ignored and the window stays open.
        if (response.result_code == 0)
        {
            // The stored nickname is taken from the server response, not from NickName.
            common.net.msg.web.response.account_nickname_update rAccountNickName = response as common.net.msg.web.response.account_nickname_update;
            
            Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.IsAliveSession();

			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccountNickName( rAccountNickName.nickname );
			// Once the nickname is set, the shop product list is requested.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_ShopProductList();
            
			HideWindow( false );
        }
    }

    /// <summary>
    /// Result codes not listed below show no message.
    /// </summary>
    private void OnError_Login(common.net.msg.web.result errorcode, common.net.msg.web.response.header response)
    {
		// Each recognised code sets AlramText and then enters SHOW, which makes the alert visible.
		if( response.result_code == common.net.msg.web.result.failed_to_update_duplicate_nickname )
		{
			AlramText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "SERVER_ERROR_FAILED_DUPLICATE_NICNAME" );
			FlowControl.ChangeState( StateID.SHOW );
		}
		else if( response.result_code == common.net.msg.web.result.nick_disallowed
			    || response.result_code == common.net.msg.web.result.nick_disallowed
			    || response.result_code == common.net.msg.web.result.nick_disallowed
			    || response.result_code == common.net.msg.web.result.nick_disallowed 
			  )
        {
            // 닉네임 설정 오류
			AlramText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_BANNED" );
			FlowControl.ChangeState( StateID.SHOW );
        }
        else if( response.result_code == common.net.msg.web.result.database_error )
        {
            // 서버 DB 처리중 오류가 발생하였습니다
			AlramText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "SERVER_ERROR_FAILED_NETWORK" );
			FlowControl.ChangeState( StateID.SHOW );
        }
		else if( response.result_code == common.net.msg.web.result.nick_is_too_short 
				|| response.result_code == common.net.msg.web.result.nick_is_too_long )
		{
			// Too short and too long share one length message.
			AlramText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "LOBBY_LOGIN_NICKNAME_CREATE_FAIL_LEN" );
			FlowControl.ChangeState( StateID.SHOW );
		}
    }

	private void MakeFlowControl()
	{ 
		// READY only hides the alert; SHOW shows it and counts down.
		FlowControl.AddState( StateID.READY, STATE_READY_OnEnter, null, null ); 
		FlowControl.AddState( StateID.SHOW, STATE_SHOW_OnEnter, STATE_SHOW_OnUpdate, null );
	}

	private void STATE_SHOW_OnEnter()
	{ 
		AlramText.gameObject.SetActive( true );
		// Seconds the alert stays visible before returning to READY; a new error restarts the
		// two-second timer.
		ut = 2.0f;
	}

	private void STATE_SHOW_OnUpdate()
	{ 
		ut -= Time.deltaTime;
		// For example, at 60 frames per second about 120 frames pass before the alert is hidden.
		if( ut <= 0 )
		{
			FlowControl.ChangeState( StateID.READY );
		}
	}

	private void STATE_READY_OnEnter()
	{ 
		// The alert is hidden only on entering READY, so it stays visible until the countdown
		// ends.
		AlramText.gameObject.SetActive( false );
	}


}
