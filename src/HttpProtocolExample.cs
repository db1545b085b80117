/*
 * Sends a development login request through the HttpProtocolManager singleton. The manager looks
 * up the protocol class for account_login_dev, queues it and sends it once no reply is pending.
 */
using UnityEngine;
using Network.Web.Client;
using common;
using common.net;
using common.net.msg.web;
using request = common.net.msg.web.request;
using response = common.net.msg.web.response;

public class HttpProtocolExample
{
    public HttpProtocolExample()
    {
    }

    public bool IsProtocolFinished { get; set; }
    public void OnButtonLogin()
    {
        request.account_login_dev req = new request.account_login_dev();
        if (null == req)
            return;

        Debug.Log("send login protocol.");
        // Success goes to _OnSuccess. The null leaves no error callback, and true is passed as the
        // preventTouch flag.
        HttpProtocolManager.GetInstance().Request(req,
                                                  _OnSuccess,
                                                  null,
                                                  true);
    }

    private void _OnSuccess(response.header response)
    {
    }
}
