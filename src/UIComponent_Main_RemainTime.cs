using UnityEngine;
using UnityEngine.UI;
using common.logic.game;
using common;
using common.dto.game;

[AddComponentMenu("RenneRa/UIComponent/RemainTime")]
public class UIComponent_Main_RemainTime : MonoBehaviour
{
    /// <summary>
    /// 시간을 표시해 줄 Text 오브젝트
    /// </summary>
    public Text TxtRemainTime;

    /// <summary>
    /// 남은 게임 시간이 이 시간보다 작을 경우에
    /// 알림 팝업이 생성되어 메세지가 출력됩니다.
    /// </summary>
    public int WarningNoiceTime;

    /// <summary>
    /// 게임에서 지정 된 플레이 최대 시간을 초로 환산한 시간입니다.
    /// 업데이트가 진행 될 때 마다 이 시간에서 게임이 플레이 된 시간을
    /// 제외한 시간을 게임에서 남은 시간으로 표시합니다.
    /// </summary>
    protected int TimeLimitSecond;

    /// <summary>
    /// 현재 표시가 되어 있는 시간을 초로 표현한 시간입니다.
    /// </summary>
    protected int ShowRemainTimeSec;

    /// <summary>
    /// 남은 시간이 WarningNoiceTime(초)보다 작았을 때 알림을 뜨우는 것인데
    /// 이 작업이 처리되었는지 여부의 플래그 값입니다.
    /// 한 게임 당 한 번만 알림이 뜨도록 하기 위해서 사용합니다.
    /// </summary>
    protected bool IsShowNoticeMessage;

    /// <summary>
    /// 남은 시간을 표시 해 줄 Text를 초기화 합니다.
    /// </summary>
    public void SetRemainTime()
    {
        // The limit is fixed at 20 minutes (1,200 s) here and is not read from game info.
        this.TimeLimitSecond = 20 * 60; // 20분 --> 1,200초
        UpdateRemainTimeText();
    }

    /// <summary>
    /// 매 프레임 호출되어 남은 시간 표시를 갱신합니다.
    /// </summary>
    void Update()
    {
        UpdateRemainTimeText();
    }

    /// <summary>
    /// TimeLimit(20분)에게 주어진 플레이 후, 초과된 시간을 뺀 나머지 초 값을
    /// 계산하여 분:초 형태의 String객체를 생성하여 TxtRemainTime에 적용 시킵니다.
    /// </summary>
    private void UpdateRemainTimeText()
    {
        // This value is the remaining seconds, clamped at zero, not the elapsed play time. For
        // example, 1,250 s played shows 0:00.
        int gamePlayTime = TimeLimitSecond - (int)AbstractGlobalInstance<GameManager>.Get().GamePlayTime;
        if (gamePlayTime < 0)
        {
            gamePlayTime = 0;
        }

        // The text is rebuilt only when the whole second changes, so the per-frame Update does not
        // allocate a new string every frame.
        if (gamePlayTime != ShowRemainTimeSec)
        {
            ShowRemainTimeSec = gamePlayTime;
            TxtRemainTime.text = string.Format("{0}:{1:D2}", ShowRemainTimeSec / 60, ShowRemainTimeSec % 60);
        }

        // Fires at most once per component instance, because the flag is never reset.
        if (false == IsShowNoticeMessage &&
            gamePlayTime < WarningNoiceTime)
        {
            AbstractGlobalInstance<GameUI>.Get().ShowInformationWindow_ImmediateEndOfTurn();
            IsShowNoticeMessage = true;
        }
    }
}
