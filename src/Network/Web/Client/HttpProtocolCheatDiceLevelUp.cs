/*
 * HttpProtocol variant whose success reply is cast to cheat_dice_level_up; sending, retry and
 * error handling all stay in the base.
 */
using UnityEngine;
using Data;
using Network.Web.Client;
using common.net.msg.web;

namespace Network.Web.Client {
public class HttpProtocolCheatDiceLevelUp : HttpProtocol
{
    public HttpProtocolCheatDiceLevelUp(common.net.msg.web.request.header request, System.Action<common.net.msg.web.response.header> onSuccess, System.Action<common.net.msg.web.result, common.net.msg.web.response.header> onError, bool preventTouch) :
        base(request, onSuccess, onError, preventTouch)
    {

    }

    /// <summary>
    /// The as-cast gives null, not an exception, for another reply type; base.OnSuccess still
    /// receives the original reply.
    /// </summary>
    protected override void OnSuccess(common.net.msg.web.response.header response)
    {
        common.net.msg.web.response.cheat_dice_level_up success = response as common.net.msg.web.response.cheat_dice_level_up;

        base.OnSuccess(response);
    }
}

}
