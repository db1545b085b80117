/// <summary>
/// Holds shared timing values for the tutorial's animations and delays, plus the four phases of a
/// tutor-window animation that step handlers switch on.
/// </summary>
public class TutorialDefine
{
    /// <summary>
    /// These are floats with no unit stated here. The step coroutines wait the same amounts through
    /// literal WaitForSeconds values, such as 2.0 after a turn start and 2.5 after a dice roll, so
    /// editing a value here does not change those waits.
    /// </summary>
    public const float SHOW_TIME_TurnStartAnimation = 2.0f;
    public const float SHOW_TIME_ImportMoneyAnimation = 3.0f;
    public const float SHOW_TIME_ShowAllPlayerAnimation = 4.0f;

    public const float SHOW_TIME_OrderCardResultAnimation = 2.0f;

    public const float SHOW_TIME_RollindDiceAnimation = 2.5f;
    public const float SHOW_TIME_MovePlayerAnimation = 0.5f;
    public const float SHOW_TIME_MoveMoneyAnimation = 3.0f;

    public const float SHOW_TIME_BuildResortAnimation = 1.45f;
    public const float SHOW_TIME_HostConcertAnimation = 3.25f;
    public const float SHOW_TIME_UpgradeConcertAnimation = 1.0f;
    public const float SHOW_TIME_UseSMCardAnimation = 3.5f;
    public const float SHOW_TIME_OpenAwardAnimation = 2.1f;
    public const float SHOW_TIME_MusicFestivalAnimation = 2.1f;
    public const float SHOW_TIME_GlobalTVStationAnimation = 2.1f;

    public const float SHOW_TIME_OpenMiniGameAnimation = 2.3f;
    public const float SHOW_TIME_ResultMiniGameAnimation = 3.5f;
    public const float SHOW_TIME_CloseMiniGameAnimation = 2.15f;
    public const float SHOW_TIME_OpenTaxAnimation = 3.5f;
    public const float SHOW_TIME_CloseTaxAnimation = 4.5f;
    public const float SHOW_TIME_DonateTaxAnimation = 3.0f;

    public const float SHOW_TIME_SCSK_HotLineAnimation = 3.0f;
    public const float SHOW_TIME_SCSK_KnockBackAnimation = 3.0f;
    public const float SHOW_TIME_UseActiveSkillAnimation = 3.0f;

    public const float SHOW_TIME_BankruptcyAnimation = 3.0f;
    
    public const float DELAY_TIME_OrderCardSelect = 1.0f;
    public const float DELAY_TIME_TimeTheWindowIsOpen = 0.35f;
    public const float EXPIRED_TIME_TurnOrderSelection = 8f;

    /// <summary>
    /// The members take the default values 0 to 3 in declared order. Step18 casts them to int to
    /// match the code its character window's callback passes, so reordering them changes which case
    /// runs.
    /// </summary>
    public enum AnimationBehavior
    {
        Before_Start,
        Complete_Start,
        Before_End,
        Complete_End,
    };

    public TutorialDefine()
    {
    }
};
