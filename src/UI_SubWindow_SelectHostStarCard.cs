using common;
using UnityEngine;
using UnityEngine.UI;
using Singleton.Component;
using common.def;

/// <summary>
/// 호스트용 스타카드 선택 서브 윈도우
/// </summary>
public class UI_SubWindow_SelectHostStarCard : SubWindowBase
{
    // 다음 버튼 클릭 핸들러
    protected CallbackEmpty OnBtnClickHandler_Next      = null;

    // 취소 버튼 클릭 핸들러
    protected CallbackEmpty OnBtnClickHandler_Cancel    = null;

    // 스타카드 스와이프 선택자 컴포넌트
    protected UIComponent_StarCard_SwipeSelector Selector = null;

    // 호스트 할인 게이지 이미지
    [SerializeField]
    private Image HostDiscountGage                      = null;
    
    // 관람료 증가 게이지 이미지
    [SerializeField]
    private Image AdmissionIncreaseGage                 = null;

    // UI 링커 컴포넌트
    protected UILinker      Linker                      = null;

    /// <summary>
    /// 컴포넌트 초기화 함수
    /// </summary>
    private void Awake()
    {
        // The linker must be linked before SetStarCardOptionData writes the value texts.
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        // The prefab must have a "StarCardSelector" child with the swipe selector, or Awake
        // throws.
        Selector = base.transform.FindChild("StarCardSelector").GetComponent<UIComponent_StarCard_SwipeSelector>();
    }

    /// <summary>
    /// 서브 윈도우 열기
    /// </summary>
    public override void OpenSubWindow()
    {
        // 현재 플레이어의 활성 스타카드 전체 목록 갱신
        Selector.ReadyAllCards(AbstractGlobalInstance<GamePlayerManager>.Get().GetMe(), 0, OnSwipeComplete);

        // 스타카드 옵션 정보 설정
        SetStarCardOptionData();

        // The cards are prepared and the option data filled in before the base open, so the window
        // shows current values when it appears.
        base.OpenSubWindow();
    }

    /// <summary>
    /// 현재 선택된 스타카드 ID 반환 함수
    /// </summary>
    /// <returns></returns>
    public long GetCurrentSelectedCardID()
    {
        // This reflects whatever card the selector currently shows, and swipes can change it.
        return Selector.GetCurrentSelectedStarCardID();
    }

    /// <summary>
    /// 선택된 스타카드 ID 설정 함수
    /// </summary>
    /// <param name="starcardUID">스타카드 UID</param>
    public void SetCurrentSelectedCardID(long starcardUID)
    {
        Selector.SetCurrentSelectedStarCardID(starcardUID);
    }

    /// <summary>
    /// 버튼 핸들러 설정 함수
    /// </summary>
    /// <param name="Handler_Cancel">취소 버튼 핸들러</param>
    /// <param name="Handler_Next">다음 버튼 핸들러</param>
    public void SetButtonHandler(CallbackEmpty Handler_Cancel, CallbackEmpty Handler_Next)
    {
        OnBtnClickHandler_Next = Handler_Next;
        OnBtnClickHandler_Cancel = Handler_Cancel;
    }

    /// <summary>
    /// 스타카드 옵션 데이터 설정
    /// </summary>
    private void SetStarCardOptionData()
    {
        // 선택된 스타카드 ID 가져오기
        long SelectedStarCardID = Selector.GetCurrentSelectedStarCardID();

        // 플레이어 정보 가져오기
        GamePlayer MyGamePlayerInfo = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        // Any missing player, card instance or DB entry stops the update and leaves the previous
        // texts and gauges on screen.
        if (null == MyGamePlayerInfo) { return; }

        // 스타카드 인스턴스 가져오기
        common.dto.game.star_card SelectedStarCard = MyGamePlayerInfo.GetStarCard(SelectedStarCardID);
        if (SelectedStarCard == null) { return; }
        
        // 스타카드 데이터 가져오기
        GDS_ClientDefine.GDS_StarCard SelectedStarCard_Data = common.util.singleton<common.GameDB>.instance.FindStarCard(SelectedStarCard.id_db);
        if (SelectedStarCard_Data == null) { return; }

        // 스타카드 포인트 관련 정보 가져오기
        float StarCard_MaxStarCardPoint = common.util.singleton<common.GameDB>.instance.FindConstance("AbilityBar_MaxLv_StarCard");
        // The discount and ticket-increase points depend on the card's grade and its DB ability.
        float UiUtility_GetStarCard_OptionPoint = UIUtility.GetStarCard_OptionPoint(GDE_StarCardOption.GDE_SCO_HOST_DISCOUNT, SelectedStarCard.grade, SelectedStarCard_Data.AbilityID);
        float UiUtility_GetStarCard_OptionPoint2 = UIUtility.GetStarCard_OptionPoint(GDE_StarCardOption.GDE_SCO_CHARGE_ADMISSION_INCREASE, SelectedStarCard.grade, SelectedStarCard_Data.AbilityID);

        // UI 텍스트 설정
        Helper_Linker.SetText(Linker, "ConcertDiscount_Value_Text", Mathf.RoundToInt(UiUtility_GetStarCard_OptionPoint).ToString());
        // The texts show rounded points, while the gauges below use the raw float values.
        Helper_Linker.SetText(Linker, "TicketIncrease_Value_Text", Mathf.RoundToInt(UiUtility_GetStarCard_OptionPoint2).ToString());

        // UI 게이지 설정 (max=1.0에 normalize)
        HostDiscountGage.fillAmount     = UiUtility_GetStarCard_OptionPoint / StarCard_MaxStarCardPoint;
        // fillAmount is the point divided by the DB max constant; e.g. 30 of 50 gives 0.6. A max
        // of 0 gives an infinite or NaN fill.
        AdmissionIncreaseGage.fillAmount = UiUtility_GetStarCard_OptionPoint2 / StarCard_MaxStarCardPoint;
    }

    /// <summary>
    /// 스타카드 스와이프 완료 콜백
    /// </summary>
    private void OnSwipeComplete()
    {
        // 선택 스타카드 정보 갱신
        SetStarCardOptionData();
    }

    /// <summary>
    /// 다음 버튼 클릭
    /// </summary>
    public void OnBtnClick_Next()
    {
        // Next and Cancel are each one-shot until SetButtonHandler runs again.
        if (OnBtnClickHandler_Next != null)
        {
            OnBtnClickHandler_Next();
            OnBtnClickHandler_Next = null;
        }
    }

    /// <summary>
    /// 취소 버튼 클릭
    /// </summary>
    public void OnBtnClick_Cancle()
    {
        if (OnBtnClickHandler_Cancel != null)
        {
            OnBtnClickHandler_Cancel();
            OnBtnClickHandler_Cancel = null;
        }
    }

    /// <summary>
    /// 서브 윈도우 생성 함수 (static)
    /// </summary>
    /// <param name="parent">생성될 부모 Transform</param>
    /// <returns>생성된 UI_SubWindow_SelectHostStarCard 컴포넌트</returns>
    public static UI_SubWindow_SelectHostStarCard CreateSubWindow(Transform parent)
    {
        GameObject asset = UIUtility.CreateWindow_Ingame("UISubWindow_SelectHostStarCard");
        GameObject instance_go = GameObject.Instantiate(asset);
        UI_SubWindow_SelectHostStarCard Component = instance_go.GetComponent<UI_SubWindow_SelectHostStarCard>();
        instance_go.transform.localScale = asset.transform.localScale;
        instance_go.transform.localPosition = Vector3.zero;
        instance_go.transform.SetParent(parent, false);
        instance_go.SetActive(true);
        return Component;
    }
}
