using UnityEngine;
using System;
using System.Collections.Generic;

using Singleton.Data;
using RenneRa.Window;

/// <summary>
/// Windows Information window class
/// [ 블럭의 정보를 알려주는 UI]
/// </summary>
public class UI_Window_Information_BlockInfo_VacationSpot : UI_Window_Information_BlockInfo_Base
{
    #region Const
    //연박 정보 슬롯 높이
    public const float OWN_INFO_SLOT_HEIGHT = 40;
    #endregion

    #region Member
    /// <summary>
    /// 링커
    /// </summary>
    protected UILinker Linker;

    /// <summary>
    /// 연박정보 슬롯 홀더
    /// </summary>
    protected Transform HolderOwnInfoSlot;

    /// <summary>
    /// 보유지역별 연박정보 슬롯
    /// </summary>
    protected UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot[] OwnInfoSlots = new UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot[4];
    #endregion

    /// <summary>
    /// Constructor
    /// </summary>
    public UI_Window_Information_BlockInfo_VacationSpot()
        : base(RenneRa.Window.WindowID.INFORMATION_BLOCK_INFO_VACATION_SPOT, true)
    {
    }

    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    public void Awake()
    {
        //UI Linker component 얻기
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();

        //내부 UI 얻기
        Transform Window_Frame = transform.FindChild("Window_Frame");
        HolderOwnInfoSlot = Window_Frame.FindChild("Holder_OwnInfoSlot");

        //내부 컴포넌트 생성
        AttachComponents();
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

    /// <summary>
    /// 블럭 정보를 설정한다
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    /// <returns>성공:<c>true</c>, 실패:<c>false</c></returns>
    public override bool SetBlockInfo(BlockBase block)
    {
        // GetDB is dereferenced before any null check, so a null block or DB entry throws here
        // instead of reaching the checks in SetupComponent.
        if (block.GetDB().BlockType == GDE_BlockType.GDE_BT_VacationSpot)
        {
            bool result = SetupComponent((BlockVacationSpot)block);

            // The window is opened even when SetupComponent fails, as long as the block type
            // matched.
            SetStepOpen();

            return result;
        }

        return false;
    }

    /// <summary>
    /// UI에 데이터 세팅
    /// </summary>
    /// <param name="block">클릭된 블럭</param>
    /// <resturns>성공:<c>true</c>, 실패:<c>false</c></resturns>
    private bool SetupComponent(BlockVacationSpot block)
    {
        if (null == block)
        {
            return false;
        }

        //블럭 정보 DB 가져오기
        GDS_ClientDefine.GDS_Block blockDB = block.GetDB();
        if (blockDB == null)
        {
            return false;
        }

        //블럭 이름
        string blockName = UIUtility.GetBlock_Name_LK(blockDB.DisplayName);

        //--데이터 세팅
        //블럭 이름
        Helper_Linker.SetText(Linker, "LandName", blockName);

        //블럭 정보
        Helper_Linker.SetText(Linker, "Block_Info_Text",
            SingletonData<Localization>.Instance.GetLocalizeStr("BLOCKINFO_VACATION_DESC"));

        //블럭 소유자
        GamePlayer owner = block.Owner;
        // An owned resort shows the admission fee by the owner's resort count; an unowned one
        // shows the build price and base rent.
        if (owner)
        {
            //블럭 정보 표시 타입 설정
            if (block.GetStatus().resort_visit_count >= 3)    //업그레이드 완료 여부
            {
                Helper_Linker.ToggleLinkedObject(Linker, "InfoText", "Complete");	//타워완성
            }
            else
            {
                Helper_Linker.ToggleLinkedObject(Linker, "InfoText", "Upgrade");	//업그레이드
                // The remaining upgrade count is the 3 visits needed minus those made, e.g. 1
                // visit shows 2.
                string turnString = (3 - block.GetStatus().resort_visit_count).ToString();
                string text = SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_RESORTINFO_UPGRADE_COUNT", turnString);

                //업그레이드 제목 갱신
                Helper_Linker.SetText(Linker, "Upgrade_Count_Text", text);
            }

            //연박정보 갱신
            for (int i=0; i < OwnInfoSlots.Length; ++i)
            {
                // Only the slot whose number equals the owner's resort count gets the bonus icon,
                // so an owner with 2 resorts marks the second slot.
                bool BonusIconActive = false;

                //보너스 효과 사용가능 블럭 리스트
                List<BlockBase> UserAllOwnVacationSpot = new List<BlockBase>();

                //소유주가 가지고 있는 연박지 리스트
                AbstractGlobalInstance<GameMapManager>.Get().GetAllUserOwnVacationSpot(owner.UserID, ref UserAllOwnVacationSpot);

                //해당 슬롯이 가장 마지막 슬롯인지 검사
                if (UserAllOwnVacationSpot.Count == i + 1)
                {
                    BonusIconActive = true;
                }

                //내가 상대방 연박지 방문시 사용할 통행료
                GamePlayer player_me = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

                //통행료 기준 계산
                Int64 vc_toll = block.CalMoney_Admission(player_me.UserID);

                //보유지역별 비용
                Int64 fee = (vc_toll * (i + 1)) / UserAllOwnVacationSpot.Count;
                // With a toll of 300 and 2 resorts owned, slots read 150, 300, 450, 600; a result
                // of zero or below falls back to the toll itself.
                fee = fee > 0 ? fee : vc_toll;

                //타이틀
                string titleDB = string.Format("POPUP_BUILDRESORT_COUNT{0}", i + 1);
                string text = SingletonData<Localization>.Instance.GetLocalizeStr(titleDB);

                //갱신
                OwnInfoSlots[i].SetData(BonusIconActive, text, fee);
            }
        }
        else //구매 정보
        {
            //블럭 정보 표시 타입 설정
            Helper_Linker.ToggleLinkedObject(Linker, "InfoText", "Price");	//가격표시

            //건물 가격 계산
            Int64 Price = AbstractGlobalInstance<GameManager>.Get().MoneyCalculator.CalMoney_VC_BuildPrice(block.BlockID);

            //건물 가격 설정
            Helper_Linker.SetMoney(Linker, "Price_Text", Price);

            //연박정보 갱신
            for (int i = 0; i < OwnInfoSlots.Length; ++i)
            {
                //기본 통행료
                Int64 Base_fee = block.CalMoney_BaseRentVacationSpot();

                //곱셈하여 곱해줌
                Int64 fee = Base_fee * (i + 1);
                // The fallback applies only if the product is zero or negative, that is, when the
                // base rent itself is not positive.
                fee = fee > 0 ? fee : Base_fee;

                //타이틀
                string titleDB = string.Format("POPUP_BUILDRESORT_COUNT{0}", i + 1);
                string text = SingletonData<Localization>.Instance.GetLocalizeStr(titleDB);

                //갱신
                OwnInfoSlots[i].SetData(false, text, fee);
            }
        }

        //UI Reposition 실행
        RePosition();

        return true;
    }

    /// <summary>
    /// UI 재배치
    /// </summary>
    private void RePosition()
    {
        int SibilingCount = OwnInfoSlots.Length;
        // This centres the slots on the holder: with 4 slots of height 40 the offset is 60, giving
        // Y positions 60, 20, -20, -60.
        float OffsetY = 0.5f * (SibilingCount - 1) * OWN_INFO_SLOT_HEIGHT;

        for (int i = 0; i < SibilingCount; ++i)
        {
            OwnInfoSlots[i].gameObject.transform.localPosition = new Vector2(0, OffsetY - (OWN_INFO_SLOT_HEIGHT * i));
            // The slots are hidden at creation and only become visible here, after the first data
            // is set.
            OwnInfoSlots[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 내부 컴포넌트 생성
    /// </summary>
    private void AttachComponents()
    {
        //연박정보 컴포넌트 생성
        for(int i=0; i<OwnInfoSlots.Length; ++i)
        {
            OwnInfoSlots[i] = UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot.CreateComponent(HolderOwnInfoSlot);
            // Kept hidden until RePosition places them, so they never appear at their default
            // position.
            OwnInfoSlots[i].gameObject.SetActive(false);
        }
    }
}
