/*
 * An ad-reward gift box button. The static data holds the open time and an end tick built from an
 * hours constant, and Init shows the box only once server time has passed that tick. A click opens
 * a confirm message box, confirming plays a reward video, and a finished video requests the gift
 * box whose ID comes from a DB constant.
 */
using UnityEngine;

using RenneRa.Window;

/// <summary>
/// 광고 선물박스
/// </summary>
public class UIComponent_RelatedWorldTour_GiftBoxADS : MonoBehaviour
{
    public struct GiftBoxData
    {
        public System.DateTime openTime;
        public long endTimeTick;
        public int expireHours;

        public void SetData(System.DateTime _open_time)
        {
            openTime     = _open_time;
            expireHours  = common.util.singleton<common.GameDB>.instance.FindConstance("UnityADS_FreeBox_Timer");
            // Example: opened at 10:00 with a constant of 4 gives an end tick at 14:00.
            endTimeTick  = openTime.Ticks + System.TimeSpan.FromHours(expireHours).Ticks;
        }
    }
    /// <summary>
    /// This is static, so every instance shares the same open and end time.
    /// </summary>
    public static GiftBoxData data;
    bool _isActive = false;

    public void Init()
    {
        // Visibility is decided only when Init runs and is not rechecked as time passes.
        _isActive = data.endTimeTick < AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.Ticks;
        Helper_UI.SetActive(gameObject, _isActive);
    }

    #region event method

    void OnMsgEvent_ADS(ButtonID BtnID)
    {
        if (BtnID == ButtonID.BUTTON_CONFIRM)
        {
            Singleton.Component.SingletonComponent<AdvertisementMgr>.Instance.ShowRewardVideo(OnShowResult);
        }
    }

    void RequestGiftBox()
    {
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_GiftBox(common.util.singleton<common.GameDB>.instance.FindConstance("UnityADS_FreeBox"));
    }

    void OnShowResult(int iResult)
    {
        switch ((AdvertisementMgr.ADS_SHOW_RESULT)iResult)
        {   
            case AdvertisementMgr.ADS_SHOW_RESULT.FAILED:
                // A failed video grants nothing; only FINISHIED sends the request.
                break;
                
            case AdvertisementMgr.ADS_SHOW_RESULT.FINISHIED:
                RequestGiftBox();
                break;
        }
    }
    #endregion
    
    #region evnet method

    public void OnBtnClick_ADS()
    {
        if(_isActive)
        {
            AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(PopUpID.ADS_BOUNS_BOX, LobbyUI.ButtonState.ONE_BTN_PRESENT, OnMsgEvent_ADS);
        }
    }
    #endregion
}
