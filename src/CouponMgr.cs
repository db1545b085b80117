/*
 * Redeems coupon codes with the server through HttpProtocolManager. A code either arrives through
 * SetCoupon, which stores it as pending for UseCoupon, or is passed straight to SendUseCoupon.
 * SendUseCoupon checks the code, issues a coupon_reward request through TryUseCoupon and marks a
 * request in flight. DoUseCoupon or DoError then clears that mark, shows a popup and records the
 * returned key in the used list, which SendUseCoupon and SetCoupon consult to skip repeats.
 */
using UnityEngine;
using System.Collections.Generic;
using Network.Web.Protocol;
using Newtonsoft.Json;

using Singleton.Component;

using Network.Web.Client;
using common.net.msg.web.request;

public class CouponMgr : SingletonComponent<CouponMgr>
{
    /// <summary>
    /// Set once a request is issued and cleared by either response callback; while it is set,
    /// SendUseCoupon refuses new requests.
    /// </summary>
    private bool usingCouponProcess  = false;
    /// <summary>
    /// Keys echoed back in responses, whether successful or not; entries are never removed, so a
    /// key stays blocked from automatic resends.
    /// </summary>
    private List<string> _usedCoupon = new List<string>();
    /// <summary>
    /// Pending coupon saved by SetCoupon and sent by UseCoupon; emptied whenever SendUseCoupon
    /// issues any request.
    /// </summary>
    private string _hasCoupon        = string.Empty;

    /// <summary>
    /// Awakes the instance.
    /// </summary>
    override protected void AwakeInstance()
    {
    }

    /// <summary>
    /// Initializes the instance.
    /// </summary>
    override protected bool InitInstance()
    {
        return true;
    }

    /// <summary>
    /// Raises the destroy event(This function finalize process).
    /// </summary>
    override protected void ReleaseInstance()
    {
    }

	/// <summary>
	/// Sends the pending coupon as non-user input, so it returns false if nothing is pending or the
	/// key is already in the used list.
	/// </summary>
	public bool UseCoupon()
	{
		return SendUseCoupon(_hasCoupon);
	}

    /// <summary>
    /// Returns true only when a request was issued; the checks run in order: empty, in progress,
    /// already used, server busy. Passing true for _is_user_input skips only the used-list check,
    /// so a typed code can be retried.
    /// </summary>
    public bool SendUseCoupon(string _coupon, bool _is_user_input = false)
    {
        // 예외처리.
        if (string.IsNullOrEmpty(_coupon) == true)
        {
            if (Debug.isDebugBuild == true)
            {
                Debug.LogError("[CouponMgr] Coupon is empty.");
            }
            return false;
        }

        // 예외처리.
        if (usingCouponProcess == true)
        {
            if (Debug.isDebugBuild == true)
            {
                Debug.LogError("[CouponMgr] In processing use coupon.");
            }
            return false;
        }

        // 예외처리.
        if (_is_user_input == false &&
            _usedCoupon.Contains(_coupon) == true)
        {
            Debug.LogErrorFormat("[CouponMgr] Already used coupon. tried = '{0}'", _coupon);
            return false;
        }

        // another request is still pending; keep the stored coupon for a later attempt.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse == true)
        {
            return false;
        }

        // request use coupon.
        this.TryUseCoupon(_coupon);

        // set to flag.
        usingCouponProcess = true;

        // initialize.
        _hasCoupon = string.Empty;
        return true;
    }

    private void TryUseCoupon(string _coupon)
    {
        // 예외처리.
        if (HttpProtocolManager.GetInstance().IsWaitingResponse == true)
        {
            return;
        }

        // request to update.
        coupon_reward request = new coupon_reward();
        request.coupon_key    = _coupon;

        HttpProtocolManager.GetInstance().Request(request, this.DoUseCoupon, this.DoError, true);
    }

    /// <summary>
    /// Only a success result adds the returned mail list, refreshes the lobby window and shows the
    /// popup; the key is recorded either way. For example, success for key A adds the mail and
    /// records A, so a later SetCoupon(A) is ignored.
    /// </summary>
    public void DoUseCoupon(common.net.msg.web.response.header _res)
    {
        // check.
        usingCouponProcess = false;

        // cast to message.
        common.net.msg.web.response.coupon_reward packet = _res as common.net.msg.web.response.coupon_reward;

        // 어떤 쿠폰으로 요청된 결과인지 확인하기 위해서.
        string coupon_key = packet.coupon_key;

        // debug.
        Debug.LogErrorFormat("[CouponMgr] Response use coupon. tried = '{0}'", coupon_key);

        // 예외처리.
        if (packet.result_code == common.net.msg.web.result.success)
        {
            AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.AddMailList(packet.mail_list);
            AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(RenneRa.Window.WindowID.SWIPE_WINDOW_WORLDTOUR);

            // show error
            this.ShowErrorPopup(packet.result_code);
        }

        // add used list.
        AddUsedCoupon(packet.coupon_key);
    }

    /// <summary>
    /// The popup uses the packet's result_code rather than the _result argument, and the key is
    /// recorded as used just as on success.
    /// </summary>
    public void DoError( common.net.msg.web.result _result, common.net.msg.web.response.header _res)
    {
        // check.
        usingCouponProcess = false;
        
        // cast to message.
        common.net.msg.web.response.coupon_reward packet = _res as common.net.msg.web.response.coupon_reward;
        
        // 어떤 쿠폰으로 요청된 결과인지 확인하기 위해서.
        string coupon_key = packet.coupon_key;

        // debug.
        Debug.LogErrorFormat("[CouponMgr] Error response use coupon. tried = '{0}'", coupon_key);

        // show error
        this.ShowErrorPopup(packet.result_code);
        // add used list.
        AddUsedCoupon(packet.coupon_key);
    }

    /// <summary>
    /// Maps a result to a message string for a one-button confirm popup titled POPUP_EVENT; results
    /// that are not listed fall through to the generic coupon error.
    /// </summary>
    private void ShowErrorPopup(common.net.msg.web.result _result)
    {
        string message = string.Empty;
        switch(_result)
        {
        case common.net.msg.web.result.success:
			message = "POPUP_EVENT_COUPON_GIVE";
            break;
        case common.net.msg.web.result.failed_to_use_coupon_invalid_time:
            message = "POPUP_EVENT_ERROR_TIME";
            break;
        case common.net.msg.web.result.failed_to_use_coupon_invalid_coupon:
            message = "POPUP_EVENT_ERROR_COUPON_CODE";
            break;
        case common.net.msg.web.result.failed_to_use_coupon_already_use_coupon:
            message = "POPUP_EVENT_ERROR_COUPON_USED_CODE";
            break;
        case common.net.msg.web.result.failed_to_use_coupon_already_use:
            message = "POPUP_EVENT_ERROR_COUPON_USED_USER";
            break;
        default:
            message = "POPUP_EVENT_ERROR_COUPON";
            break;
        }

        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, "POPUP_EVENT", message);
    }

    /// <summary>
    /// Keeps _usedCoupon free of duplicates: empty keys are ignored and repeats are only logged.
    /// </summary>
    private void AddUsedCoupon(string _coupon)
    {
        // 예외처리.
        if (string.IsNullOrEmpty(_coupon) == true)
        {
            return;
        }
        
        if (_usedCoupon.Contains(_coupon) == true)
        {
            Debug.LogErrorFormat("[CouponMgr] Duplicate used coupon. tried = '{0}'", _coupon);
        }
        else
        {
            _usedCoupon.Add(_coupon);
        }
    }
    
    /// <summary>
    /// Runs when focus is gained and when it is lost, since _hasFocus is not checked.
    /// </summary>
    private void OnApplicationFocus(bool _hasFocus)
    {
        NConnector.RequestIntentParam();
    }

    public void GetCoupon()
    {
        NConnector.RequestIntentParam();
    }

    /// <summary>
    /// Replaces the pending coupon unless the key is empty, already used or already pending. For
    /// example, with A pending, SetCoupon(B) stores B and shows a toast, and a second SetCoupon(B)
    /// does nothing.
    /// </summary>
    public void SetCoupon(string _new_coupon)
    {
        // 예외처리.
        if (string.IsNullOrEmpty(_new_coupon) == true)
        {
            return;
        }

        // 예외처리.(이중 검사).
        if (_usedCoupon.Contains(_new_coupon) == true)
        {
            return;
        }

        // 예외처리.(이중 검사).
        if (_hasCoupon == _new_coupon)
        {
            return;
        }

        // set has coupon.
        _hasCoupon = _new_coupon;

        // TEST 토스트 메시지.
        NConnector.ShowToast(string.Format("coupon : {0}", _hasCoupon), 2);

    }
}
