/*
 * Shows the lobby's daily mission summary. It displays the progress of the mission with
 * DAILY_MISSION_COMPLETE_ID, a cleared mark once that mission is in the Reward state, and a reward
 * badge when MissionMgr reports daily missions in the Complete state. Init reloads MissionMgr data
 * first and must run before any click, since the click handler reads the cleared flag it sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_DailyMission : MonoBehaviour {

  public Text missionCountText;
  public GameObject clearObj;
  public GameObject rewardObj;
  const int DAILY_MISSION_COMPLETE_ID = 110;

  bool _isDailyMissionClear = false;

  public void Init()
  {
    Singleton.Data.SingletonData<MissionMgr>.Instance.InitData();
    _isDailyMissionClear = false;

    GDS_ClientDefine.GDS_Mission GDS = common.util.singleton<common.GameDB>.instance.GetMissionByID( DAILY_MISSION_COMPLETE_ID );

    if( null != GDS )
    {
      Client_MissionData.MissionState missionState = Singleton.Data.SingletonData<MissionMgr>.Instance.FindMissionState( GDS.ID, GDS.MissionType, GDS.RepeatType );

      if( null != missionCountText )
      {
        long curCount = Singleton.Data.SingletonData<MissionMgr>.Instance.GetMissionCurCount( GDS, missionState );
        // The total is 1 for a grade mission and otherwise the number of daily missions; both are
        // shown as current/total through LOBBY_COMMON_COUNT.
        int missionCount = (Singleton.Data.SingletonData<MissionMgr>.Instance.IsGradeMission( GDS.MissionType )) ? 1 : Singleton.Data.SingletonData<MissionMgr>.Instance.GetMissionCount( GDE_Mission_Category.GDE_MSCT_Daily );

        missionCountText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "LOBBY_COMMON_COUNT", curCount.ToString(), missionCount.ToString() );
      }

      if( null != clearObj )
      {
        // The cleared flag is only computed when clearObj is assigned; without it, clicks always
        // request completion.
        _isDailyMissionClear = ( Client_MissionData.MissionState.Reward == missionState );
        Helper_UI.SetActive( clearObj, _isDailyMissionClear );
      }
    }

    bool isReward = Singleton.Data.SingletonData<MissionMgr>.Instance.IsMissionViewDataState( GDE_Mission_Category.GDE_MSCT_Daily, Client_MissionData.MissionState.Complete );
    if( null != rewardObj )
    {
      Helper_UI.SetActive( rewardObj, isReward );
    }
  }

  //UI버튼 클릭 이벤트
  public void OnBtnClick_DailyMission()
  {
    if( true == _isDailyMissionClear )
    {
      AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default( null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true,
                                                                       "LOBBY_MISSION_MISSIONCLEAR", "LOBBY_DAILYMISSION_CLEARALL" );
    }
    else
    {
      Singleton.Data.SingletonData<MissionMgr>.Instance.TryMission_Completeion( true );
    }
  }
}
