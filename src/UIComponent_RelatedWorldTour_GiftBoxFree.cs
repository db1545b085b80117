/*
 * A free gift box with a countdown. The static data holds the open time and an expiry in seconds
 * from a DB constant. OnEnable calls Init, which decides the reward state from server time,
 * toggles the default and reward objects, and starts a coroutine that rewrites the time text each
 * second until server time reaches the end tick, then switches to the reward state. A click when
 * ready requests the grade's free gift. Otherwise, while the ad time-cut count is below its limit,
 * a reward video plays, and when it finishes a time-cut request is sent whose response updates the
 * account and resets the static data.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 무료 보상 박스
/// </summary>
public class UIComponent_RelatedWorldTour_GiftBoxFree : MonoBehaviour
{
    public struct GiftBoxData
    {
        public System.DateTime openTime;
        public long endTimeTick;
        public int expireSec;

        public void SetData(System.DateTime _open_time)
        {
            openTime     = _open_time;
            expireSec    = common.util.singleton<common.GameDB>.instance.FindConstance("FreeGiftBox_Timer");
            // Example: a constant of 14400 puts the end 4 hours after the open time.
            endTimeTick  = openTime.Ticks + System.TimeSpan.FromSeconds(expireSec).Ticks;

			Debug.Log(openTime);
        }
    }

    public Text timeText;
    public GameObject defaultObj;
    public GameObject rewardObj;

    public static GiftBoxData data;
    /// <summary>
    /// True once the end tick is already behind server time.
    /// </summary>
    bool _isReward = false;

    System.Text.StringBuilder _strBuilder = new System.Text.StringBuilder();
    
    #region life cycle
    
    void OnEnable()
    {
        Init();
    }
    #endregion

    public void Init()
    {
        // A coroutine cannot start on an inactive object, so Init does nothing then, and OnEnable
        // runs it later.
        if(gameObject.activeInHierarchy)
        {
            _isReward = data.endTimeTick < AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.Ticks;
            SetActive();
            StartCoroutine(OnProcess_Time());
        }
    }

    IEnumerator OnProcess_Time()
    {
        // Without timeText there is no countdown, and only Init's own check sets the reward state.
        if(null != timeText)
        {
            // The timer constant in seconds becomes whole hours, e.g. 14400 gives 4.
            int giftBoxHoure = common.util.singleton<common.GameDB>.instance.FindConstance("FreeGiftBox_Timer")/60/60;
            WaitForSeconds delay = new WaitForSeconds(1.0f);
            // The static data is read again on each pass, so a time-cut that moves the end tick
            // affects the running loop.
            while (AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime.Ticks < data.endTimeTick)
            {
                System.TimeSpan remainTime = UIUtility.GetRemainTime(data.openTime.Ticks, data.expireSec);

                // One builder is emptied and reused on every tick.
                _strBuilder.Remove(0, _strBuilder.Length);
                
                // At full timer hours, minutes and seconds show as 0, so the display never goes
                // past the full timer. Example: with a 4-hour timer, a remaining 4:00:30 is shown
                // as "04:00:00".
                int localMin = giftBoxHoure <= remainTime.Hours && 0 < remainTime.Minutes ? 0 : remainTime.Minutes;
                int localSec = giftBoxHoure <= remainTime.Hours && 0 < remainTime.Seconds ? 0 : remainTime.Seconds;

                // Only TimeSpan.Hours is used, so whole days are not shown.
                _strBuilder.AppendFormat("{0}:{1}:{2}", remainTime.Hours.ToString("D2"), localMin.ToString("D2"), localSec.ToString("D2"));

                timeText.text = _strBuilder.ToString();
                yield return delay;
            }
            
            // Reached when server time hits the end tick, and the box switches to its reward look.
            _isReward = true;
            SetActive();
        }
    }

    void SetActive()
    {
        Helper_UI.SetActive(defaultObj, false == _isReward);
        Helper_UI.SetActive(rewardObj,  true == _isReward);
    }
    
    #region event method

    public void OnBtnClick_Box()
    {
        if(_isReward)
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GIFT_BOX_OPEN, false);

            GDS_ClientDefine.GDS_UserGrade _grade = common.util.singleton<common.GameDB>.instance.FindUserGrade(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountUserGrade());
            if(null != _grade)
            {
                // The gift ID comes from the account's user grade, and if the grade is not found
                // nothing is requested.
                AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_GiftBox(_grade.FreeGiftID);
            }
        }
        else
        {
            int _limit_time_cut_count = common.util.singleton<common.GameDB>.instance.FindConstance("UnityADS_BoxTimer_Count");
            int _time_cut_count = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetFreeBoxTimeCutCount();
            
            // Ads can cut the timer only while the used count is below the DB limit; after that a
            // popup is shown instead.
            if(_time_cut_count < _limit_time_cut_count)
            {
                Singleton.Component.SingletonComponent<AdvertisementMgr>.Instance.ShowRewardVideo(OnShowResult);
            }
            else
            {
                const string _full_box = "LOBBY_RANDOMBOX_FREEBOX";
                // The popup uses the key as its title and the key plus "_DESC" as its description.
                AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
                                                                                LobbyUI.ButtonState.ONE_BTN_CONFIRM,
                                                                                true,
                                                                                _full_box,
                                                                                _full_box + "_DESC");
            }
        }
    }
    #endregion


    void OnShowResult(int iResult)
    {
        switch ((AdvertisementMgr.ADS_SHOW_RESULT)iResult)
        {   
            case AdvertisementMgr.ADS_SHOW_RESULT.FAILED:
                break;
                
            case AdvertisementMgr.ADS_SHOW_RESULT.FINISHIED:
                RequestReduceTimeFreeBox();
                break;
        }
    }

    void RequestReduceTimeFreeBox()
    {
        common.net.msg.web.request.admob_time_cut request = new common.net.msg.web.request.admob_time_cut();
        if(null != request)
        {
            Network.Web.Client.HttpProtocolManager.GetInstance().Request(request, OnSuccess_ReduceTimeFreeBox);
        }
    }

    void OnSuccess_ReduceTimeFreeBox(common.net.msg.web.response.header response)
    {
        // The response is cast with as before its account info is applied.
        common.net.msg.web.response.admob_time_cut _response_data = response as common.net.msg.web.response.admob_time_cut;
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.SetAccount(_response_data.account_info);

        // Resetting the data from the account's last open date moves the end tick that the
        // countdown loop compares against.
        data.SetData(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetLastOpenFreeBoxDate());
    }
}
