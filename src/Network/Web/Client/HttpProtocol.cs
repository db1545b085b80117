/*
 * Wraps one web request with its success and error callbacks and routes the server's reply through
 * the shared HttpProtocolManager. Request marks the manager as waiting and hands the request to
 * the WebHandler singleton, with OnResponse as the callback. OnResponse clears the waiting state,
 * then sends success to OnSuccess, network_error to the manager's retry logic, and every other
 * result to OnError. OnSuccess and OnError both call the manager's RequestNext before the caller's
 * callback, so subclasses that override OnSuccess must call the base.
 */
using UnityEngine;
using Data;
using Network.Web.Client;

namespace Network.Web.Client
{
    public class HttpProtocol
    {
        /// <summary>
        /// Set once by the constructor; when it is null, Request logs and returns without
        /// contacting the server.
        /// </summary>
        protected common.net.msg.web.request.header _request = null;
        protected System.Action<common.net.msg.web.response.header> _onSuccess = null;
        protected System.Action<common.net.msg.web.result, common.net.msg.web.response.header> _onError = null;

        private bool _preventTouch = false;

        public HttpProtocol(common.net.msg.web.request.header request, System.Action<common.net.msg.web.response.header> onSuccess, System.Action<common.net.msg.web.result, common.net.msg.web.response.header> onError, bool preventTouch)
        {
            _request = request;
            _onSuccess = onSuccess;
            _onError = onError;

            _preventTouch = preventTouch;
        }

        public virtual void Request()
        {
            if (null == _request)
            {
                ExceptionHandler.Instance.SendLog("[WebHandler] null == _request");
                return;
            }

            // Set before dispatch so the manager knows a reply is pending; OnResponse clears it on
            // every result.
            HttpProtocolManager.GetInstance().IsWaitingResponse = true;
            Singleton.Component.SingletonComponent<Network.Web.WebHandler>.Instance.Request(_request, OnResponse);
        }

        protected virtual void OnSuccess(common.net.msg.web.response.header response)
        {
            // Runs before the caller's callback, so the next request has already been asked for
            // even if that callback throws.
            HttpProtocolManager.GetInstance().RequestNext();

            if (null != _onSuccess)
            {
                _onSuccess(response);
            }
        }

        protected virtual void OnError(common.net.msg.web.result errorcode, common.net.msg.web.response.header response)
        {
            HttpProtocolManager.GetInstance().RequestNext();

            if (null != _onError)
            {
                _onError(errorcode, response);
            }
            else
            {
                string localizationString = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_ERROR");
                string description = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_CONNECTION_FAILTOCONNECT");
                description += "\n";
                // GetType gives the full runtime subclass name, so error code 5 from
                // HttpProtocolLogin reads WP(Network.Web.Client.HttpProtocolLogin) - 5.
                description += string.Format("WP({0}) - {1}", GetType().ToString(), (int)errorcode);

                Helper_Msgbox.Show_Restart(localizationString, description);
            }
        }

        /// <summary>
        /// The wait indicator and flag are cleared before branching. FAIL_IO goes to the retry path
        /// without calling OnError. Other failures reset the retry state and go to OnError.
        /// </summary>
        public virtual void OnResponse(common.net.msg.web.result code, common.net.msg.web.response.header response)
        {
            string dump = string.Format("code[{0}]{1}resp[{2}]", code, System.Environment.NewLine, response);

            HttpProtocolManager.GetInstance().CheckAndHide_WaitServerResponse();
            HttpProtocolManager.GetInstance().IsWaitingResponse = false;

            if (common.net.msg.web.result.success == code)
            {
                HttpProtocolManager.GetInstance().ClearTryAgain();
                OnSuccess(response);
            }
            else if (common.net.msg.web.result.network_error == code)
            {
                // This path calls neither RequestNext nor any caller callback; what happens next
                // depends on TryAgainOrShowMessageBox.
                HttpProtocolManager.GetInstance().TryAgainOrShowMessageBox();
            }
            else
            {
                HttpProtocolManager.GetInstance().ClearTryAgain();
                OnError(code, response);
            }
        }
    }
}
