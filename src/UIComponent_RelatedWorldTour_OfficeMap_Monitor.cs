/*
 * Shows a monitor button for an ad-rewarded gold box and hides it otherwise. Awake finds the
 * Monitor child, hides it, and reads the cooldown seconds and the open limit from GameDB
 * constants. Update shows the button only while the open count is below the limit and server time
 * is later than the cached CanOpenTime. Clicking opens a message box; confirming plays a reward
 * video, and a finished video sends a bonus_box_open web request. On success, that request hands
 * the result to LobbyStatus and recomputes CanOpenTime.
 */
using UnityEngine;
using System;
using Singleton.Component;

public class UIComponent_RelatedWorldTour_OfficeMap_Monitor : MonoBehaviour
{
    private Transform ButtonRoot;
    private int UnityADS_FreeGold_Timer;
    private int UnityADS_FreeGold_Count;
    /// <summary>
    /// DateTime.MinValue means the value has not been computed yet. Update fills it once, and
    /// OnSuccess_AdsGold recomputes it.
    /// </summary>
    private DateTime CanOpenTime = DateTime.MinValue;

    public void Awake()
    {
        ButtonRoot = transform.FindChild("Monitor");
        ButtonRoot.gameObject.SetActive(false);
        UnityADS_FreeGold_Timer = common.util.singleton<common.GameDB>.instance.FindConstance("UnityADS_FreeGold_Timer");
        UnityADS_FreeGold_Count = common.util.singleton<common.GameDB>.instance.FindConstance("UnityADS_FreeGold_Count");
    }

    public void Update()
    {
        // 오픈 가능한 횟수가 남았는지 체크한다
        if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBonusBoxRewardCount() < UnityADS_FreeGold_Count)
        {
            // 이하 있다고 판단되면 마지막 오픈 시간을 기점으로 쿨타임 체크한다
            // 이미 쿨타임 값이 저장되어 있으면 다시 체크하지 않는다
            if (CanOpenTime == DateTime.MinValue)
            {
                // The value is the last open time plus the timer in seconds. For example, a timer
                // of 600 gives a time 10 minutes after the last open.
                CanOpenTime = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBonusBoxReward_LastOpenTime().AddSeconds(UnityADS_FreeGold_Timer);
            }

            // 현재 시간이 넘은 것인지 체크한다
            if (AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime > CanOpenTime)
            {
                if (!ButtonRoot.gameObject.activeInHierarchy)
                {
                    ButtonRoot.gameObject.SetActive(true);
                }
                // Returning here skips the hide step below. Both other paths (limit reached, or
                // server time not yet past CanOpenTime) fall through and hide the button.
                return;
            }
        }

        if (ButtonRoot.gameObject.activeInHierarchy)
        {
            ButtonRoot.gameObject.SetActive(false);
        }
    }

    public void OnClickButton()
    {
        AbstractGlobalInstance<LobbyUI>.Get().CreateMessageBox(RenneRa.Window.PopUpID.ADS_BOUNS_BOX,
                                                               LobbyUI.ButtonState.ONE_BTN_PRESENT,
                                                               OnMsgEvent_ADS);
    }

    private void OnMsgEvent_ADS(RenneRa.Window.ButtonID BtnID)
    {
        if (BtnID == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
        {
            // Only the confirm button starts the video; any other button does nothing here.
            SingletonComponent<AdvertisementMgr>.Instance.ShowRewardVideo(OnShowResult);
        }
    }

    private void RequestAdsGold()
    {
        common.net.msg.web.request.bonus_box_open request = new common.net.msg.web.request.bonus_box_open();
        if (null != request)
        {
            // The response is routed to OnSuccess_AdsGold.
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_AdsGold);
        }
    }

    private void OnShowResult(int iResult)
    {
        // Only a finished video requests gold. FAILED and any other value grant nothing.
        switch ((AdvertisementMgr.ADS_SHOW_RESULT)iResult)
        {
            case AdvertisementMgr.ADS_SHOW_RESULT.FAILED:
                break;

            case AdvertisementMgr.ADS_SHOW_RESULT.FINISHIED:
                {
                    RequestAdsGold();
                }
                break;
        }
    }

    private void OnSuccess_AdsGold(common.net.msg.web.response.header response)
    {
        // 응답한 데이터
        var result = response as common.net.msg.web.response.bonus_box_open;

        // 처리 및 연출 
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetGoldByAds(result, this.gameObject.transform.position);

        // 보상 획득 시간 세팅하기
        CanOpenTime = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetBonusBoxReward_LastOpenTime().AddSeconds(UnityADS_FreeGold_Timer);

        //돈 소리
        PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GOLDS_GAIN);
    }

    //-----------------------------------------------------------------
    // Create
    //-----------------------------------------------------------------
    public static UIComponent_RelatedWorldTour_OfficeMap_Monitor CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_RelatedWorldTour_OfficeMap_Monitor");
        GameObject component = UnityEngine.Object.Instantiate(prefab);
        component.transform.localScale = prefab.transform.localScale;
        // Unlike the other factories in this code, this keeps the prefab's local position and
        // leaves the object active.
        component.transform.localPosition = prefab.transform.localPosition;
        component.transform.SetParent(parent, false);

        return component.GetComponent<UIComponent_RelatedWorldTour_OfficeMap_Monitor>();
    }
}
