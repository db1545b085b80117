/*
 * Drives one selectable slot for a concert hall grade in a build choice. SetData stores the cost,
 * the slot's grade, the grade already held and the reason building is blocked, and derives the
 * initial selection. SetUpComponent then refreshes the toggles, texts, colours, sprite and button,
 * and notifies the registered listener. A click toggles IsSelected unless the slot is immutable,
 * and each toggle re-runs the same refresh. A slot is buildable only when the reason is NONE, and
 * counts as held when the held grade is at or above its own.
 */
using UnityEngine;
using common.logic.game;
using common.def;

[AddComponentMenu( "RenneRa/UIComponent/PlayerAction/BuildingSlot" )]
public class UIComponent_PlayerAction_BuildingSlot : UILinker
{
    // . ui controls
    public UnityEngine.UI.Button SelfButton;
    // . local data
    protected long HostCost;
    protected GDE_ConcertHallGrade FixedGrade;
    protected GDE_ConcertHallGrade CurrentlyHeldGrade;
    protected common.logic.game.WhyCantBuild CanNotBuildReason;
    /// <summary>
    /// Called after every refresh, whether the refresh comes from SetData or from a click.
    /// </summary>
    protected CallbackEmpty DataChangeListener;
    protected bool IsTakeOver;
    //
    public bool IsSelected
    {
        get; protected set;
    }
    //
    private void Awake()
    {
        this.LinkAllComponent();
    }
    //
    public void SetCallback_OnSlotClick(CallbackEmpty OnSlotClick)
    {
        this.DataChangeListener = OnSlotClick;
    }
    // . external console
    public void SetData(long HostCost, GDE_ConcertHallGrade FixedGrade, GDE_ConcertHallGrade CurrentlyHeldGrade, common.logic.game.WhyCantBuild CanNotBuildReason, bool isTakeOver = false)
    {
        this.HostCost = HostCost;
        this.FixedGrade = FixedGrade;
        this.CurrentlyHeldGrade = CurrentlyHeldGrade;
        this.CanNotBuildReason = CanNotBuildReason;
        // Buildable slots start selected unless they are already held; blocked slots always start
        // unselected.
        this.IsSelected = (WhyCantBuild.NONE == CanNotBuildReason) ? !this.IsCurrentlyHeld() : false;
        //
        this.IsTakeOver = isTakeOver;
        this.SetUpComponent();
    }
    //
    private void SetUpComponent()
    {
        // . toggle flag
        ToggleLinkedObject("BG", GetToggleSlotState());
        // Both toggles take the same state string: Selected, CurrentlyHeld, Normal or NotHeld.
        ToggleLinkedObject("PriceBG", GetToggleSlotState());
        // . building name
        Helper_Linker.SetText(this, "Title", UIUtility.GradeToString(FixedGrade));
        // . price
        Helper_Linker.SetText(this, "Price", UIUtility.Util_MakeMoneyString_Simple(HostCost));
        // . color
        Helper_Linker.SetTextColor(this, "Title", GetTitleColor());
        Helper_Linker.SetTextColor(this, "Price", GetPriceColor());
        // . building sprite
        Sprite newSprite = Singleton.Data.SingletonData<ResourceMgr>.Instance
            .Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, GetBuildingSpriteName());
        Helper_Linker.SetSprite(this, "Building", newSprite);
        // . Enable / Disable
        if (this.IsPossibleHold() == true) // Case An Enable
        {
            // A held slot keeps its toggle look but cannot be clicked.
            if (this.IsCurrentlyHeld() == true) // Case Currently Held 
            {
                this.SelfButton.enabled = false;
            }
            else
            {
                this.SelfButton.enabled = true;
            }
        }
        else // Case A Disable
        {
            // A money shortage shows NotEnough_Image, and any other block reason shows
            // NotHeld_Image. Neither overlay is touched on the buildable path.
            if (CanNotBuildReason == common.logic.game.WhyCantBuild.NOT_ENOUGH_MONEY)
            {
                SwitchGameObject("NotEnough_Image", true);
                SwitchGameObject("NotHeld_Image", false);
            }
            else if (CanNotBuildReason != common.logic.game.WhyCantBuild.NONE)
            {
                SwitchGameObject("NotEnough_Image", false);
                SwitchGameObject("NotHeld_Image", true);
            }

            this.SelfButton.enabled = false;
        }
        // . notify data changed
        if (this.DataChangeListener != null)
        {
            this.DataChangeListener();
        }
    }
    //
    private string GetToggleSlotState()
    {
        // Selected wins over CurrentlyHeld when both apply.
        if (this.IsPossibleHold() == true)
        {
            if (this.IsSelected == true)
            {
                return "Selected";
            }
            else if (this.IsCurrentlyHeld() == true)
            {
                return "CurrentlyHeld";
            }
            return "Normal";
        }
        return "NotHeld";
    }
    //
    private Color GetTitleColor()
    {
        // Selected and held buildable slots share one title colour, and all other slots use the
        // other.
        if (this.IsPossibleHold() == true)
        {
            if (this.IsSelected == true)
            {
                return UIUtility.HexToColor("833203", 1.0f);
            }
            else if (this.IsCurrentlyHeld() == true)
            {
                return UIUtility.HexToColor("833203", 1.0f);
            }
            return UIUtility.HexToColor("464343", 1.0f);
        }
        return UIUtility.HexToColor("464343", 1.0f);
    }
    //
    private Color GetPriceColor()
    {
        // The price is white when the slot is selected or merely buildable, and black when it is
        // held or blocked.
        if (this.IsPossibleHold() == true)
        {
            if (this.IsSelected == true)
            {
                return UIUtility.HexToColor("FFFFFF", 1.0f);
            }
            else if (this.IsCurrentlyHeld() == true)
            {
                return UIUtility.HexToColor("000000", 1.0f);
            }
            return UIUtility.HexToColor("FFFFFF", 1.0f);
        }
        return UIUtility.HexToColor("000000", 1.0f);
    }
    //
    private string GetBuildingSpriteName()
    {
        // For example, OnAir gives "Ingame_Ico_OnAir01" when buildable and "Ingame_Ico_OnAir02"
        // when blocked.
        string ResultString = string.Empty;
        if (this.FixedGrade == GDE_ConcertHallGrade.GDE_CHG_OnAir)
        {
            ResultString = "Ingame_Ico_OnAir";
        }
        else if (this.FixedGrade == GDE_ConcertHallGrade.GDE_CHG_Concert)
        {
            ResultString = "Ingame_Ico_Concert";
        }
        else if (this.FixedGrade == GDE_ConcertHallGrade.GDE_CHG_SMnation)
        {
            ResultString = "Ingame_Ico_SMNation";
        }
        // Suffix
        ResultString += (this.IsPossibleHold() == true) ? "01" : "02";
        return ResultString;
    }
    //
    private bool IsPossibleHold()
    {
        return (common.logic.game.WhyCantBuild.NONE == this.CanNotBuildReason);
    }
    //
    private bool IsCurrentlyHeld()
    {
        // Relies on the numeric order of the grade enum values.
        return (this.CurrentlyHeldGrade >= this.FixedGrade);
    }
    //
    private bool IsImmutable()
    {
        // Only an enabled button can be immutable, so held and blocked slots never qualify.
        if (this.SelfButton.enabled == true)
        {
            // On a takeover the locked grade is the held grade itself; otherwise it is the next
            // grade up, found by adding 1 to the enum value.
            GDE_ConcertHallGrade ImmutableGrade = (this.IsTakeOver == true) ? this.CurrentlyHeldGrade : (this.CurrentlyHeldGrade + 1);
            if (this.FixedGrade == ImmutableGrade )
            {
                return true;
            }
        }
        return false;
    }
    //
    public void OnSlotClick() // toggle action
    {
        // Clicks on the immutable slot are ignored, so its selection stays as SetData set it.
        if (this.IsImmutable() == true) { return; }
        
        this.IsSelected = !IsSelected;
        // . now process
        this.SetUpComponent();
    } 
    //
    public static UIComponent_PlayerAction_BuildingSlot CreateComponent(Transform parent)
    {
        GameObject baseObject = UIUtility.CreateComponent_Ingame("UIComponent_PlayerAction_BuildingSlot");
        GameObject resultObject = MonoBehaviour.Instantiate(baseObject);
        // Scale is reset to one before parenting, and SetParent with false keeps the local values.
        resultObject.transform.localScale = Vector2.one;
        resultObject.transform.SetParent(parent, false);
        //
        return resultObject.GetComponent<UIComponent_PlayerAction_BuildingSlot>();
    }

}
