using UnityEngine;

using RenneRa.Window;

public class UI_Window_Information_HoldStarCard : WindowInGame
{
    #region Custom || Editor
    [SerializeField]
    private Transform OptionContainer;    //OptionBox 홀더

    [SerializeField]
    private UIComponent_StarCard_SwipeSelector SwipeSelector;
    #endregion

    #region Member
    /// <summary>
    /// 홈옵션 값 List
    /// </summary>
    protected UIComponent_Information_HoldStarCardWindow_OptionBox[] StarCardOptionBoxList = new UIComponent_Information_HoldStarCardWindow_OptionBox[5];
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public UI_Window_Information_HoldStarCard()
        : base(RenneRa.Window.WindowID.INFORMATION_HOLD_STARCARD, true)
    {
    }

    /// <summary>
    /// Initialize this window
    /// </summary>
    protected override void InitWindow()
    {
        // Here the base initialisation runs before the option boxes are created, the reverse order
        // from the other windows.
        base.InitWindow();
        AttachComponent();
    }

    /// <summary>
    /// ShowWindow callback
    /// </summary>
    /// <param name="isAnimation">animation flag</param>
    public override void ShowWindow(bool isAnimation)
    {
        //상단/좌단 메세지 숨기기
        GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
        gameUI.InformationUI_ShowWindow();

        base.ShowWindow(isAnimation);
    }

    /// <summary>
    /// HideWindow callback
    /// </summary>
    /// <param name="isAnimation">animation flag</param>
    public override void HideWindow(bool isAnimation)
    {
        //상단/좌단 메세지 다시 보여주기
        GameUI gameUI = AbstractGlobalInstance<GameUI>.Get();
        gameUI.InformationUI_HideWindow();

        base.HideWindow(isAnimation);
    }

    #region Custom
    /// <summary>
    /// 윈도우 데이터 세팅
    /// </summary>
    public void SetWindowData()
    {
        GamePlayer player = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        // The swipe callback runs SetupComponent again each time the selected card changes; the
        // initial fill below covers the card that starts selected.
        SwipeSelector.ReadyAllCards(player, 0, OnSwipeComplete);

        SetupComponent();
    }

    /// <summary>
    /// 정보 세팅 
    /// </summary>
    private void SetupComponent()
    {
        //옵션 설정
        int optionCount = StarCardOptionBoxList.Length;
        for (int i = 0; i < optionCount; ++i)
        {
            // The options are numbered from 1, so the 5 boxes show star card options 1 to 5 for
            // the card currently selected.
            StarCardOptionBoxList[i].SetOptionData((GDE_StarCardOption)(i + 1), SwipeSelector.GetCurrentSelectedStarCardID());
        }
    }

    /// <summary>
    /// 스타카드 슬롯 Swipe 이동 완료 callback
    /// </summary>
    private void OnSwipeComplete()
    {
        SetupComponent();
    }

    /// <summary>
    /// 확인 버튼 클릭 callback
    /// </summary>
    public void OnBtnClick_Confirm()
    {
        HideWindow(true);
    }

    /// <summary>
    /// 닫기 버튼 클릭 callback
    /// </summary>
    public void OnBtnClick_Close()
    {
        HideWindow(true);
    }
    #endregion

    #region Member Method
    /// <summary>
    /// 내부 컴포넌트 붙이기
    /// </summary>
    private void AttachComponent()
    {
        //옵션 컴포넌트 생성
        int count = StarCardOptionBoxList.Length;
        for (int i = 0; i < count; ++i)
        {
            StarCardOptionBoxList[i] = UIComponent_Information_HoldStarCardWindow_OptionBox.CreateComponent(OptionContainer);
        }
    }
    #endregion
}
