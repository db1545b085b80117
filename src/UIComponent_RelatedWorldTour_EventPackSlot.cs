/*
 * A scroll-list slot that shows either a shop product or an event mission, depending on which
 * SetData call fills it. Each SetData call zeroes the other ID, stores the index, the selection
 * flag and the click handler, then fills the name, icon and selection highlight from the game DB.
 * The linked "Alram" object is switched to a state such as Date, None, Clear or Close, based on
 * booster use, whether the product can be bought, or mission progress. A click reports the stored
 * list index, not the product or mission ID, to the handler.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using EnumHelper;

using RenneRa.Window;
using common.def;

public class UIComponent_RelatedWorldTour_EventPackSlot : ScrollListItem
{
    protected int Index = 0;
    protected int    ProductID = 0;
    protected int    MissionID = 0;
    protected bool   IsSelect  = false;

	protected CallbackInt OnBtnClickHandler_Select = null;

    /// <summary>
    /// Sets the handler only when none is set yet, while both SetData methods overwrite it every
    /// time.
    /// </summary>
    protected void SetButtonHandler(CallbackInt handler)
    {
        if (OnBtnClickHandler_Select == null)
            this.OnBtnClickHandler_Select = handler;
    }
    /// <summary>
    /// Only ProductID is reset here, so MissionID, Index and the handler keep their old values.
    /// </summary>
    public override void Clear()
    {
        this.ProductID = 0;
        base.Clear();
    }
    public void SetData_Product(int index, int productID, bool isSelect, CallbackInt handler)
    {
        this.MissionID   = 0;
        this.Index       = index;
        this.IsSelect    = isSelect;
        this.ProductID   = productID;
        this.OnBtnClickHandler_Select = handler;
        this.SetupComponent_Product();
    }
    public void SetData_Mission(int index, int missionID, bool isSelect, CallbackInt handler)
    {
        this.ProductID   = 0;
        this.Index       = index;
        this.IsSelect    = isSelect;
        this.MissionID   = missionID;
        this.OnBtnClickHandler_Select = handler;
        this.SetupComponent_Mission();
    }
    /*************************************************************************************************/
    /*
     * 상품이벤트 Product
    /*************************************************************************************************/
    protected void SetupComponent_Product()
    {
        GDS_ClientDefine.GDS_Shop shop = common.util.singleton<common.GameDB>.instance.FindShop(this.ProductID);
        // If no shop entry matches, nothing on the slot is updated and the previous contents stay.
        if (shop != null)
        {
            string name = UIUtility.GetEventProduct_Name_LK(shop.ID);
            string iconName = UIUtility.GetEventProduct_Icon_SP(shop.ID);

            Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, iconName);

            Helper_Linker.SetText(this, "Name_Txt", name);
            Helper_Linker.SetSprite(this, "Icon_Img", sprite);
            Helper_Linker.SetActiveLinkedGO(this, "SelectSlot", this.IsSelect);

            // Two shop IDs get a remaining-days display, and every other product falls to the
            // buyability check below.
            if (shop.ID == 51002) // EXP부스터
            {
                if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseExpBooster())
                {
                    GDS_ClientDefine.GDS_DailyDiaPackage daily = common.util.singleton<common.GameDB>.instance.FindDailyDiaPackage(shop.GoodsValue);
                    if (daily != null)
                    {
						Helper_Linker.ToggleLinkedObject(this, "Alram", "Date");
						// The current time is taken as UTC plus 9 hours and compared with the
						// booster's expiry date.
						DateTime _current = DateTime.UtcNow.AddHours(9.0f);
                        DateTime expireDate = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountExpBossterDate();
                        TimeSpan diff = new TimeSpan(expireDate.Ticks - _current.Ticks);
                        int maxDay = daily.PeriodDay;
                        // Example: PeriodDay 30 with expiry 25 whole days away gives diff.Days 25
                        // and curDay 5. When diff.Days is 30 or more, curDay would be 0 or less
                        // and is raised to 1.
                        int curDay = maxDay - diff.Days;
                        curDay = (curDay > 0) ? curDay : 1;
                        // The localized count string takes curDay and maxDay as its two arguments.
                        string strCount = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT_SPACE", new string[] { curDay.ToString(), maxDay.ToString() });

                        Helper_Linker.SetText(this, "RemainingDays_Txt", strCount);
                    }
                }
                else
                {
                    // When the booster is not in use, the alarm shows None and no day count is
                    // written.
                    Helper_Linker.ToggleLinkedObject(this, "Alram", "None");
                }
            }
            else if (shop.ID == 52001)  // GOLD부스터
            {
                // This is the same flow as the EXP branch, using the gold booster's in-use state
                // and expiry date.
                if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUseGoldBooster())
                {
                    GDS_ClientDefine.GDS_DailyDiaPackage daily = common.util.singleton<common.GameDB>.instance.FindDailyDiaPackage(shop.GoodsValue);
                    if (daily != null)
                    {
						Helper_Linker.ToggleLinkedObject(this, "Alram", "Date");
						DateTime _current = DateTime.UtcNow.AddHours(9.0f);
                        DateTime expireDate = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountGoldBossterDate();
                        TimeSpan diff = new TimeSpan(expireDate.Ticks - _current.Ticks);
                        int maxDay = daily.PeriodDay;
                        int curDay = maxDay - diff.Days;
                        curDay = (curDay > 0) ? curDay : 1;
                        string strCount = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_COUNT_SPACE", new string[] { curDay.ToString(), maxDay.ToString() });

                        Helper_Linker.SetText(this, "RemainingDays_Txt", strCount);
                    }
                }
                else
                {
                    Helper_Linker.ToggleLinkedObject(this, "Alram", "None");
                }
            }
            else
            {
                // For other products, Clear is shown when the product can no longer be bought, and
                // None otherwise.
                bool isBuyable = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsBuyableProduct(shop.ID);
                if (isBuyable == false)
                {
                    Helper_Linker.ToggleLinkedObject(this, "Alram", "Clear");
                }
                else
                {
                    Helper_Linker.ToggleLinkedObject(this, "Alram", "None");
                }
            }
        }
    }
    /*************************************************************************************************/
    /*
     * 상품이벤트 Mission
    /*************************************************************************************************/
    protected void SetupComponent_Mission()
    {
        GDS_ClientDefine.GDS_Mission mission = common.util.singleton<common.GameDB>.instance.GetMissionByID(this.MissionID);
        // If no mission matches, the slot keeps its previous contents.
        if (mission != null)
        {
            string name = UIUtility.GetEventMission_Name_LK(mission.MissionType, mission.StatEnum);
            string iconName = UIUtility.GetEventMission_Icon_SP(mission.StatEnum);

            Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, iconName);

            Helper_Linker.SetText(this, "Name_Txt", name);
            Helper_Linker.SetSprite(this, "Icon_Img", sprite);
            Helper_Linker.SetActiveLinkedGO(this, "SelectSlot", this.IsSelect);

			// Only this mission type sets an alarm state, so other types leave "Alram" as it was.
			if(mission.MissionType == GDE_MissionType.GDE_MST_Event_GameWin_100)
			{
                bool isFinish = Singleton.Data.SingletonData<MissionMgr>.Instance.IsFinishedEventMission(mission.StatEnum);
                if (isFinish)
                {
                    // A finished event mission shows Close. An unfinished one whose state is
                    // Reward shows Clear, and any other shows None.
                    Helper_Linker.ToggleLinkedObject(this, "Alram", "Close");
                }
                else
                {
                    bool isReward = Singleton.Data.SingletonData<MissionMgr>.Instance.FindMissionState(mission.ID, mission.MissionType, mission.RepeatType) == Client_MissionData.MissionState.Reward;
                    if (isReward)
                    {
                        Helper_Linker.ToggleLinkedObject(this, "Alram", "Clear");
					}
					else
                    {
                        Helper_Linker.ToggleLinkedObject(this, "Alram", "None");
                    }
                }
            }
        }
    }
        
	public void OnBtnClick_Slot()
	{       
        if(this.OnBtnClickHandler_Select != null)
        {
            this.OnBtnClickHandler_Select(this.Index);
        }
    }
}
