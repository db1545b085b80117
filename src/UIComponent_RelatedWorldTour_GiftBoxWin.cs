/*
 * A gift box unlocked by wins. The static data holds a win count and whether the reward was
 * already taken. Init marks the reward available when it is not yet taken and the win count has
 * reached a DB constant, lights one point marker per win, and toggles the default and reward
 * objects. A click when available requests the grade's win gift; otherwise a popup shows either
 * the already-taken text or the wins required.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 레어 보상 박스
/// </summary>
public class UIComponent_RelatedWorldTour_GiftBoxWin : MonoBehaviour
{
    public struct GiftBoxData
    {
        public int  winCount;
        public bool isReward;

        public void SetData(int _win_count, byte _reward)
        {
            winCount    = _win_count;
            // Any non-zero byte means the reward was already received.
            isReward    = 0 < _reward;
        }
    }
    

    public GameObject defaultObj;
    public GameObject rewardObj;

    public GameObject[] pointArray;

    public static GiftBoxData data;
    bool _isReward = false;

    public void Init()
    {
        // Example: with the constant at 5, a count of 5 not yet received gives true, and a count
        // of 4 gives false.
        _isReward = !data.isReward && !(common.util.singleton<common.GameDB>.instance.FindConstance("WinGiftBox_WinCount") > data.winCount);
        SetPoint();
        SetActive();
    }

    void SetPoint()
    {
        int len = pointArray.Length;
        // A win count below 0 or above the number of points leaves the markers as they were.
        if(0 <= data.winCount && data.winCount <= len)
        {   
            // ex) data =2 일 경우 : 0, 1번만 active 함
            bool isActive = false;
            for(int i=0; i<len; ++i)
            {
                // Null entries in the array are skipped.
                if(null != pointArray[i])
                {
                    isActive = i < data.winCount;
                    pointArray[i].SetActive(isActive);
                }
            }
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
                // The gift ID comes from the account's grade, and if the grade is not found
                // nothing is requested.
                AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.OnRequest_GiftBox(_grade.WinGiftID);
            }
        }
        else
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.BUTTON_CLICK_DEFAULT, false);

            const string _title_key = "LOBBY_RANDOMBOX_PREMIUMBOX";
            // Despite its name this holds finished text. An already-received reward uses the DESC2
            // text; otherwise the DESC text gets the required win count as its argument.
            string       _desc_key  = data.isReward ? Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_RANDOMBOX_PREMIUMBOX_DESC2") 
                                                    : Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_title_key + "_DESC", new string[]{ 
                                                    common.util.singleton<common.GameDB>.instance.FindConstance("WinGiftBox_WinCount").ToString() });
            
            AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, 
                                                                            LobbyUI.ButtonState.ONE_BTN_CONFIRM,
                                                                            false,
                                                                            _title_key,
                                                                            _desc_key);
        }
    }
    #endregion
}
