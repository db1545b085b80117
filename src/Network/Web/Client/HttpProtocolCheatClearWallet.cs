/*
 * HttpProtocol variant whose success reply is cast to cheat_clear_wallet; sending, retry and error
 * handling all stay in the base.
 */
using UnityEngine;
using Data;
using Network.Web.Client;
using common.net.msg.web;

namespace Network.Web.Client {
public class HttpProtocolCheatClearWallet : HttpProtocol
{
    public HttpProtocolCheatClearWallet(common.net.msg.web.request.header request, System.Action<common.net.msg.web.response.header> onSuccess, System.Action<common.net.msg.web.result, common.net.msg.web.response.header> onError, bool preventTouch) :
        base(request, onSuccess, onError, preventTouch)
    {

    }

    /// <summary>
    /// The as-cast gives null, not an exception, for another reply type; base.OnSuccess still
    /// receives the original reply.
    /// </summary>
    protected override void OnSuccess(common.net.msg.web.response.header response)
    {
        common.net.msg.web.response.cheat_clear_wallet success = response as common.net.msg.web.response.cheat_clear_wallet;

        base.OnSuccess(response);
    }
}

}
