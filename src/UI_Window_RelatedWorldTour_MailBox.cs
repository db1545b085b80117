//=======================================================================================
//!	@brief		우편상자
//=======================================================================================
public class UI_Window_RelatedWorldTour_MailBox : UI_Window_RelatedWorldTour
{
	public UnityEngine.GameObject	notMailObj;
	public UnityEngine.UI.Button	allReceiveBtn;

	public UI_ScrollContent_MailBoxList	scrollContent;

	public UI_Window_RelatedWorldTour_MailBox()
		: base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MAIL_BOX, true)
	{
		// Nothing
	}
	/// <summary>
	/// The scroll callbacks are assigned again on every show, after the base show. Item updates and
	/// clears route back into this window.
	/// </summary>
	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if(null != scrollContent)
		{
			scrollContent.eventUpdateItem  = OnScrollUpdateListItem;
			scrollContent.eventClearItem   = OnScrollClearListItem;
		}
	}
	/// <summary>
	/// Scroll items are cleared before the base hide. The lobby new-mark is refreshed so it
	/// reflects the mail state at the moment the window closes.
	/// </summary>
	public override void HideWindow(bool isAnimation)
	{
		// 스크롤 내부의 아이템을 삭제.
		if(null != scrollContent)
		{
			scrollContent.Clear();
		}

		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_UpdateNewMark();
		base.HideWindow(isAnimation);
	}
	/// <summary>
	/// Starts the load chain: OnRequest_MailList, then OnSuccess_MailList, which stores the list in
	/// LobbyStatus and calls TryListUpdate.
	/// </summary>
	public void Init()
	{
		OnRequest_MailList();
	}
	
	/// <summary>
	/// A single mail count from LobbyStatus drives the scroll rows, the empty marker and the
	/// receive-all button. A count of 0 shows notMailObj and disables the button, while 3 hides the
	/// marker and enables it. Nothing changes when scrollContent is null.
	/// </summary>
	public void TryListUpdate()
	{
		if(null != scrollContent)
		{
			int count = AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetMailCount();
			scrollContent.TryListUpdate(count);

			SetNotMail(count);

			bool bInteractable = (0 < count);
			SetAllReceive_Interactable(bInteractable);
		}
	}
	
	//----------------------------------------------------------------------
	// SET
	//----------------------------------------------------------------------
	void SetNotMail(int _count)
	{
		if(null != notMailObj)
		{
			bool bActive = (_count <= 0);
			Helper_UI.SetActive(notMailObj, bActive);
		}
	}

	void SetAllReceive_Interactable(bool _interactable)
	{
		if(null != allReceiveBtn)
		{
			allReceiveBtn.interactable = _interactable;
		}
	}
	
	//----------------------------------------------------------------------
	// 스크롤 리스트 
	//----------------------------------------------------------------------
	void OnScrollUpdateListItem(int _index,UIComponent_RelatedWorldTour_MailBoxSlot _mail_slot)
	{
		// 데이터 셋팅 
		common.dto.web.MAIL mailData= AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.FindMailData(_index);
		// The row index is resolved through LobbyStatus. If no mail exists at that index, the slot
		// is left untouched.
		if(mailData != null)
		{
			_mail_slot.Init(mailData);
		}
	}
	void OnScrollClearListItem(int _index, UIComponent_RelatedWorldTour_MailBoxSlot _mail_slot)
	{
		common.dto.web.MAIL mailData= AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.FindMailData(_index);
		// A slot is cleared only when mail still exists at its index.
		if(mailData != null)
		{
			_mail_slot.Clear();
		}
	}

	//----------------------------------------------------------------------
	// 전체 수령 체크
	//----------------------------------------------------------------------
	bool CheckAllReceive()
	{
		// Receive-all is blocked when there is no mail, and again below when LobbyStatus reports
		// any mail that cannot be received.
		if(0 >= AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.GetMailCount())
			return false;

		// 하나라도 수령불가 메일이 있는 경우 
		if(false == AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.IsMailAllReceive())
			return false;
		
		// 기간 만료 처리
		int timeOverCount	= 0;
		// If any mail has expired, a popup shows the expired count and false is returned, so no
		// receive-all request is sent. The body is the description, a newline, the list label, a
		// space, the count, a blank line and the notice.
		if(AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.CheckTimeOver_MailList(out timeOverCount))
		{	
			string title	= "LOBBY_MAIL_GETFAIL_TIMEOVER";
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			text.Append(Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_MAIL_ALLGETFAIL_TIMEOVER_DESC"));
			text.Append("\n");
			text.Append(Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_MAIL_ALLGETFAIL_TIMEOVER_LIST"));
			text.Append(" ");
			text.Append(timeOverCount.ToString());
			text.Append("\n\n");
			text.Append(Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_MAIL_ALLGETFAIL_TIMEOVER_NOTICE"));

			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent,LobbyUI.ButtonState.ONE_BTN_CONFIRM,false,title,text.ToString());
			return false;
		}

		return true;
	}

	/// <summary>
	/// Pressing confirm on the expiry popup asks LobbyManager to refresh the mail box window's
	/// list.
	/// </summary>
	void OnMsgEvent(RenneRa.Window.ButtonID _btn_id)
	{
		if(RenneRa.Window.ButtonID.BUTTON_CONFIRM == _btn_id)
		{
			AbstractGlobalInstance< LobbyManager >.Get().TryListUpdate(RenneRa.Window.WindowID.RELATED_WORLDTOUR_MAIL_BOX);
		}
	}

	//----------------------------------------------------------------------
	// SERVER
	//----------------------------------------------------------------------
	//메일 리스트를 요청
	void OnRequest_MailList()
	{
		common.net.msg.web.request.mail_get_list sendMessage = new common.net.msg.web.request.mail_get_list();
		if(sendMessage != null)
		{
			Network.Web.Client.HttpProtocolManager.GetInstance().Request(sendMessage,OnSuccess_MailList);
		}
	}

	void OnSuccess_MailList(common.net.msg.web.response.header response)
	{
		// The cast uses as, and the result is used without a null check.
		common.net.msg.web.response.mail_get_list resMsg = response as common.net.msg.web.response.mail_get_list;

		// The mail is stored first and the mission reward mail count cleared, so TryListUpdate
		// reads the new count. The voice plays only if at least one mail arrived, and the first
		// row is then selected.
		AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.AddMailList_All(resMsg.mail_list);
		AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.ClearMissionRewardMailCount();

		TryListUpdate();

		if(0 < resMsg.mail_list.Count)
		{
			PlaySound_Voice.Play_SystemVoice(PlaySound_Voice.VoiceType.LOBBY_GOT_MAIL);
		}
		
		if(null != scrollContent)
		{
			scrollContent.SelectedItem(0);
		}
	}

	// 모두 받기
	public void OnRequest_AllReceive()
	{
		// Ignores the click while any HTTP response is still pending, which prevents duplicate
		// receive requests.
		if(Network.Web.Client.HttpProtocolManager.GetInstance().IsWaitingResponse)
			return;

		common.net.msg.web.request.mail_all_receive sendMessage = new common.net.msg.web.request.mail_all_receive();
		if(sendMessage != null)
		{
			Network.Web.Client.HttpProtocolManager.GetInstance().Request(sendMessage,OnSuccess_AllReceive);
		}
	}

	void OnSuccess_AllReceive(common.net.msg.web.response.header response)
	{
		common.net.msg.web.response.mail_all_receive resMsg = response as common.net.msg.web.response.mail_all_receive;

		// Applying the rewards is left entirely to LobbyStatus.
		AbstractGlobalInstance< LobbyManager >.Get().LobbyStatus.DoMail_AllReceiveReward(resMsg);
	}
	
	//----------------------------------------------------------------------
	// 버튼 클릭
	//----------------------------------------------------------------------
	//모두 받기
	public void OnBtnClick_AllReceive()
	{
		// The request is sent only after every CheckAllReceive gate passes.
		if(CheckAllReceive())
		{			
			OnRequest_AllReceive();
		}
	}
}
