/*
 * Shows one option of a star card the local player holds, as an icon, name, rounded point value,
 * an animated progress bar and a base gauge. SetOptionData stores the option and card id and then
 * builds the display. GetCurrentOptionPoint finds the card again on every call, so one setup
 * computes the point three times from the current player data. Unlike the character window slots,
 * CreateComponent leaves the new instance active.
 */
using UnityEngine;
using UnityEngine.UI;
using Singleton.Data;
using common.logic.game;
using common;
using common.dto.game;
using GDS_ClientDefine;
using common.util;

[AddComponentMenu("RenneRa/UIComponent/Information_HoldStarCardWindow/OptionBox")]
public class UIComponent_Information_HoldStarCardWindow_OptionBox : UILinker
{
	/// <summary>
	/// Filled to the option point divided by the character ability cap, while ProgressBar is
	/// measured against the star card cap.
	/// </summary>
	public Image BaseGage;
	public UIComponent_ProgressBar ProgressBar;

	protected long StarCardID;
	protected GDE_StarCardOption StarCardOption;
	
	void Awake()
	{
		LinkAllComponent();
	}
	
	public void SetOptionData( GDE_StarCardOption Option, long StarCardID )
	{
        StarCardOption = Option;
		this.StarCardID = StarCardID;
		
		SetUpComponent();
	}
	
	private void SetUpComponent()
	{
        // The card is looked up on the local player, so StarCardID has to be a card that player
        // owns.
        GamePlayer mPlayer = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        star_card starCardInfo = mPlayer.GetStarCard(StarCardID);
        GDS_StarCard starCardData = GameDB.instance.FindStarCard(starCardInfo.id_db);

        Sprite OptionIconSprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetStarCard_OptionIcon(StarCardOption));
        Helper_Linker.SetSprite(this, "OptionIcon_Image", OptionIconSprite);

		
		Helper_Linker.SetText(this, "OptionName_Text", UIUtility.GetStarCard_OptionName(StarCardOption));
        Helper_Linker.SetText(this, "OptionPoint_Text", Mathf.RoundToInt(GetCurrentOptionPoint()).ToString());
		
        // The animated bar takes the star card cap from the constants table as its maximum.
        ProgressBar.Init_Ani(GetCurrentOptionPoint(), GameDB.instance.FindConstance("AbilityBar_MaxLv_StarCard"), true, 0);
		
        // The point is a float, so this is a fractional division: a point of 24 against a cap of
        // 60 gives a fill of 0.4.
        float fillAmount = (GetCurrentOptionPoint() / GameDB.instance.FindConstance("AbilityBar_MaxLv_Char"));
		Helper_UI.SetImageFillAmount(BaseGage, fillAmount);
	}

    private float GetCurrentOptionPoint()
    {
        GamePlayer mPlayer = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();
        star_card starCardInfo = mPlayer.GetStarCard(StarCardID);
        GDS_StarCard starCardData = GameDB.instance.FindStarCard(starCardInfo.id_db);

        // The point comes from the option, the card's grade on the player and the ability id on
        // the card's table row.
        return UIUtility.GetStarCard_OptionPoint(StarCardOption, starCardInfo.grade, starCardData.AbilityID);
    }
	
	public static UIComponent_Information_HoldStarCardWindow_OptionBox CreateComponent( Transform parent )
	{
		var UIComponent = UIUtility.CreateComponent_Ingame("UIComponent_Information_HoldStarCardWindow_OptionBox");
		var myObj = Object.Instantiate(UIComponent);
		
		myObj.transform.localScale = UIComponent.transform.localScale;
		myObj.transform.localPosition = Vector3.zero;
		myObj.transform.SetParent(parent, false);
		// Made active at once, so the caller does not need to activate it.
		myObj.SetActive(true);

		return myObj.GetComponent<UIComponent_Information_HoldStarCardWindow_OptionBox>();
	}
}
