using System;
using UnityEngine;

///-----------------------------------------------------
/// <summary>
/// Client - Native 의 통신연결 및 Data전송 클래스
/// </summary>
public static class NConnector
{
    public static void Initialize()
    {
        NConnectorAndroid.Instance.Initialize();
    }

    /// <summary>
    /// Native OS Toast 메세지 출력
    /// </summary>
    /// <param name="_msg">메세지</param>
    /// <param name="_duration"> * 사용하지 않음. Native 에서 Toast.LENGTH_SHORT로 고정 출력 중임 </param>
    public static void ShowToast(string _msg, int _duration = 2 /* Toast.LENGTH_SHORT */)
    {
        NConnectorAndroid.Instance.ShowToast(_msg, _duration);
    }

    ///<summary>
    /// get ip address from Native.
    ///</summary>
    /// <param name="_host_name_or_url"></param>
    /// <returns></returns>
    public static string GetIpAddressByDNS(string _host_name_or_url)
    {
        Debug.LogFormat("NConnector::GetIpAddressByDNS() url = {0}", _host_name_or_url);

        string ip = string.Empty;

        ip = NConnectorAndroid.Instance.GetIpAddressByDNS(_host_name_or_url);

        return ip;
    }

    /// <summary>
    /// 앱을 실행시킨 이벤트 관련 intent 데이터를 달라고 요청한다.
    /// </summary>
    public static void RequestIntentParam()
    {
        Debug.Log("NConnector::RequestIntentParam()");

        NConnectorAndroid.Instance.RequestIntentParam();
    }

    /// <summary>
    /// 앱을 실행시킨 이벤트 관련 intent 데이터를 받으면서 호출된다.
    /// </summary>
    /// <param name="_intent_param"></param>
    public static void ResponseIntentParam(string _intent_param)
    {
        Debug.LogFormat("NConnector::ResponseIntentParam() _intent_param = '{0}'", _intent_param);

        IntentData _intentdata = null;

        // If parsing fails, the current coupon is left as it was.
        if (IntentData.Parse(ref _intentdata, _intent_param) == false)
        {
            Debug.LogFormat("NConnector::ResponseIntentParam() Failed parsing intent param. = '{0}'", _intent_param);
            return;
        }

        // Called even when the intent carried no "c" pair, in which case the coupon is the empty
        // default.
        CouponMgr.Instance.SetCoupon(_intentdata.coupon);
    }

    public class IntentData
    {
        public Int32 eventID = -1;
        public string coupon = string.Empty;

        /// <summary>
        /// For example, "x?c=ABC&amp;e=1" sets coupon to "ABC". eventID is never assigned here and
        /// stays -1. Input without "?" is read whole as the query.
        /// </summary>
        public static bool Parse(ref IntentData _data, string _intent)
        {
            //@ Not exist.
            //
            if (string.IsNullOrEmpty(_intent))
            {
                return false;
            }

            string intent = _intent;

            string[] strs0 = intent.Split(new string[] { "?" }, StringSplitOptions.None);

            if (strs0.Length > 1)
            {
                // Only the text between the first and second "?" is kept.
                intent = strs0[1];
            }

            string[] strs1 = intent.Split(new string[] { "&" }, StringSplitOptions.None);

            if (strs1.Length < 1)
            {
                return false;
            }

            _data = new IntentData();

            foreach (string str2 in strs1)
            {
                string[] strs2 = str2.Split(new string[] { "=" }, StringSplitOptions.None);

                // Pairs with no "=" are skipped. In "k=a=b" the value is "a".
                if (strs2.Length < 2)
                {
                    continue;
                }

                string key = strs2[0];
                string value = strs2[1];

                _data.Add(key, value);
            }

            return true;
        }

        /// <summary>
        /// Only the key "c" is recognised, and a repeated "c" keeps the last value.
        /// </summary>
        void Add(string _key, string _val)
        {
            switch(_key)
            {
                case "c":
                    {
                        coupon = _val;
                        break;
                    }
            }
        }
    }
}
