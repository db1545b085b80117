/*
 * A scroll-list slot for one mail. Init clears the slot, stores the mail UID, creation ticks,
 * expiry seconds and reward type, fills the title, description, icon, value text and tooltip, then
 * starts a once-per-second coroutine that updates the remaining time while any is left. A receive
 * click first checks expiry: an expired mail gets a popup whose confirm removes it. A valid mail
 * is routed by reward type to a gacha request, the R card option window, or a normal receive
 * request, and each request's response goes to lobby status.
 */
using EnumHelper;

using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using RenneRa.Window;

using Singleton.Data;

using Network.Web.Client;

public class UIComponent_RelatedWorldTour_MailBoxSlot : ScrollListItem
{
	public UIComponent_TooltipData_Desc tooltipData;

	long	_createTimeTicks = 0L;
	int		_expireSec		 = 0;
	IEnumerator _processRemainTime = null;

	GDE_RewardType _rewardType = GDE_RewardType.GDE_RT_None;
    
	public override void Clear()
	{
		itemID          = 0L;
		_createTimeTicks= 0L;
        _expireSec      = 0;
		// The countdown coroutine is stopped so a reused slot stops updating for its old mail;
		// _rewardType is not reset here.
		if(null != _processRemainTime)
		{
			StopCoroutine(_processRemainTime);
			_processRemainTime = null;
		}
	}

	public void Init(common.dto.web.MAIL _data)
    {
		// Clearing first makes _processRemainTime null, so a fresh countdown always starts below.
		Clear();

		if(null == _data)
		{
			// Null data leaves the slot cleared, with no countdown running.
			return;
		}

		itemID				= _data.MAIL_UID;
		_createTimeTicks	= _data.CREATE_DATE.Ticks;
		_expireSec			= _data.EXPIRE_TIME;
		_rewardType			= (GDE_RewardType)_data.ATTACH_TYPE;
	
		// The title is localized from the SUBJECT key, with the sender nickname as its argument
		// when one is present.
		string formatTitle	= string.IsNullOrEmpty(_data.FROM_NICKNAME) ?
			Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_data.SUBJECT) :
			Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_data.SUBJECT, _data.FROM_NICKNAME);

        Helper_Linker.SetText(this, "Mail_Title_Text", formatTitle);
		// The description key gets the first attach value as its argument.
		Helper_Linker.SetText(this, "Mail_Desc_Text",  Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_data.CONTENT, _data.ATTACH_VALUE_1.ToString()));
        Helper_Linker.SetSprite(this, "Item_Icon",     UIUtility.LoadSprite_RewardType(_rewardType, _data.ATTACH_VALUE_1, _data.ATTACH_VALUE_2));
		Helper_Linker.SetText(this, "Item_Value_Text", GetItemValue(_data.ATTACH_VALUE_1, _data.ATTACH_VALUE_2));
		
		if(null == _processRemainTime)
		{
			_processRemainTime = OnProcess_RemainTime();
			StartCoroutine(_processRemainTime);
		}
		
		SetTooltipData();
	}

	void SetTooltipData()
	{
		if(null != tooltipData)
		{
			tooltipData.SetData(UIUtility.GetTooltip_RewardType_Key(_rewardType));
		}
	}

	IEnumerator OnProcess_RemainTime()
	{
		WaitForSeconds delay = new WaitForSeconds(1.0f);
		// The loop ends when time runs out, and the text keeps its last value.
		while(UIUtility.IsRemainTime(_createTimeTicks, _expireSec))
		{
			SetRemainTime();
			yield return delay;
		}
	}

	void SetRemainTime()
	{
		GetLinked_Text("Remain_Time_Text").text = UIUtility.GetRemainTimeText(_createTimeTicks, _expireSec);
	}

    string GetItemValue(long _value1, long _value2)
	{
		// Gold shows "x" plus the formatted amount; other types use localized text built from the
		// item count that lobby status gives for these values.
		return (_rewardType == GDE_RewardType.GDE_RT_Gold ?
					 "x" + UIUtility.Util_MakeMoneyString_InsertComma(_value1) : 
					 UIUtility.GetRewardType_Local(_rewardType, AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetItemCount(_rewardType, _value1, _value2), _value1, _value2));
	}

	bool CheckTimeOver()
	{
        // For an expired mail the popup is shown and true is returned, so no receive request is
        // sent.
        if (!UIUtility.IsRemainTime(_createTimeTicks, _expireSec))
        {
            const string _title_key = "LOBBY_MAIL_GETFAIL_TIMEOVER";
            AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent, 
                                                                            LobbyUI.ButtonState.ONE_BTN_CONFIRM,
                                                                            true,
                                                                            _title_key,
                                                                            _title_key + "_DESC");
            return true;
        }
		return false;
	}
	
	#region event method

	#region event method
	void OnMsgEvent(ButtonID _btn_id)
	{
		if(_btn_id == ButtonID.BUTTON_CONFIRM)
		{
			// Confirming removes the mail from lobby status by its UID.
			AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RemoveMail(itemID, true);
		}
	}
	#endregion

	public void OnBtnClick_Receive()
	{
		if(false == CheckTimeOver())
        {
			switch(_rewardType)
			{
				//가차포인트 수령
				case GDE_RewardType.GDE_RT_Gacha : OnRequest_GachaReceive(); break;

				// R card select mail opens the option window with the mail UID instead of sending
				// a request here.
				case GDE_RewardType.GDE_RT_RCardSelect : AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowRCardOption(false, itemID);break;

				default : OnRequest_Receive(); break;
            }
        }
	}
    
	void OnRequest_Receive()
	{
        // 우편 수령 요청
        if (HttpProtocolManager.GetInstance().IsWaitingResponse)
		{
			return;
		}
		
		common.net.msg.web.request.mail_receive _request = new common.net.msg.web.request.mail_receive();
		// A UID of 0, as in a cleared slot, sends nothing.
		if (null != _request && 0 < itemID)
		{
			_request.mail_uid = itemID;
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_Receive);
		}
    }

	void OnSuccess_Receive(common.net.msg.web.response.header response)
	{
		// The response is cast with as and handed to lobby status to apply the reward.
		common.net.msg.web.response.mail_receive _response_data = response as common.net.msg.web.response.mail_receive;
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.DoMail_ReceiveReward(_response_data);
	}


	void OnRequest_GachaReceive()
	{
        // 우편 수령 요청
        if (HttpProtocolManager.GetInstance().IsWaitingResponse)
		{
			// This follows the same pending-response guard as the normal receive, but uses the
			// gacha receive request.
			return;
		}
		
		common.net.msg.web.request.mail_gacha_receive _request = new common.net.msg.web.request.mail_gacha_receive();
		if (null != _request && 0 < itemID)
		{
			_request.mail_uid = itemID;
			HttpProtocolManager.GetInstance().Request(_request, OnSuccess_GachaReceive);
		}
    }

	void OnSuccess_GachaReceive(common.net.msg.web.response.header response)
	{
		// The response is cast with as and handed to lobby status's gacha reward handling.
		common.net.msg.web.response.mail_gacha_receive _response_data = response as common.net.msg.web.response.mail_gacha_receive;
		AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.DoMail_GachaReceiveReward(_response_data);
	}
	#endregion
}
