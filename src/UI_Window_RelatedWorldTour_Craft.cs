/*
 * Switches between three craft sub-windows with a toggle group and shows the account's star dust
 * total. _craftType records which sub-window is open. OpenCategory, TryUpdate and the toggle
 * handler all branch on it. Showing the window always starts on the Break category with toggle 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Window_RelatedWorldTour_Craft : UI_Window_RelatedWorldTour
{
	public Text 						   					dustCountText;
	public UIComponent_ToggleGroup 							toggleGroup;
	
	public RelatedWorldTour_Craft_Break						craftBreak;
	public RelatedWorldTour_Craft_StarCard 			   		craftStarCard;
	public RelatedWorldTour_Craft_Item						craftItem;

	/// <summary>
	/// Selects the active sub-window. It is set to Break by Init and later from the toggle index.
	/// </summary>
	Client_RankingData.CraftCategoryType					_craftType;

	public UI_Window_RelatedWorldTour_Craft() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_CRAFT){}

	public override void ShowWindow(bool isAnimation)
	{
		base.ShowWindow(isAnimation);

		if (null != toggleGroup)
		{
			toggleGroup.eventClickToggle = OnClickToggle;
		}

		AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowTutorial(RenneRa.Window.WindowID.RELATED_WORLDTOUR_CRAFT, -1);

		Init();
	}

	public override void HideWindow(bool isAnimation)
	{
		if (null != toggleGroup)
		{
			toggleGroup.Clear();
		}

		HideCategory();

		base.HideWindow (isAnimation);
	}

#region - Update (R : Related) -
	
	/// <summary>
	/// Refreshes the dust count and then the active category. StarCard also refreshes the Break
	/// view, while the other two categories refresh only their own view.
	/// </summary>
	public void TryUpdate()
	{
		//read dust data
		SetDustCount();

		switch(_craftType)
		{
		case Client_RankingData.CraftCategoryType.Break:	//이탈
			if(null != craftBreak)
				craftBreak.TryUpdate();
			break;
		case Client_RankingData.CraftCategoryType.StarCard:	//스타카드
			if(null != craftStarCard)
				craftStarCard.TryUpdate();
			if(null != craftBreak)
				craftBreak.TryUpdate();
			break;
		case Client_RankingData.CraftCategoryType.Item:		//참조체
			if(null != craftItem)
				craftItem.TryUpdate();
			break;
		}
	}

	void Init()
	{
		// The category is set before SetToggleOn(0), so _craftType is already Break by the time
		// that call runs.
		_craftType = Client_RankingData.CraftCategoryType.Break;
		OpenCategory();

		SetDustCount();	//read dust data

		if(null != toggleGroup)
		{
			toggleGroup.SetToggleOn(0);
		}
	}
	void SetDustCount()
	{
		if (null != dustCountText)
		{
			// Formats the account star dust as a comma-separated number.
			dustCountText.text = UIUtility.Util_MakeMoneyString_InsertComma(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountStarDust());
		}
	}

#endregion

#region - Button Click Event -

	/// <summary>
	/// The toggle index is cast straight to CraftCategoryType, so the toggle order must match the
	/// enum values. Every sub-window is closed before the chosen one opens.
	/// </summary>
	void OnClickToggle(int _index, Toggle _toggle)
	{
		if(toggleGroup.IsSameToggle(_index, _toggle))
		{
			HideCategory();

			_craftType = (Client_RankingData.CraftCategoryType)_index;

			OpenCategory();
		}
	}

	void OpenCategory()
	{
		switch(_craftType)
		{
		case Client_RankingData.CraftCategoryType.Break:	//이탈
			if(null != craftBreak)
				craftBreak.OpenSubWindow();
			break;
		case Client_RankingData.CraftCategoryType.StarCard:	//스타카드
			if(null != craftStarCard)
				craftStarCard.OpenSubWindow();
			break;
		case Client_RankingData.CraftCategoryType.Item:		//참조체
			if(null != craftItem)
				craftItem.OpenSubWindow();
			break;
		}
	}

	/// <summary>
	/// Closes all three sub-windows whatever the current type is, so only the one reopened by
	/// OpenCategory stays visible.
	/// </summary>
	void HideCategory()
	{
		if(null != craftBreak)
			craftBreak.CloseSubWindow();
		if(null != craftStarCard)
			craftStarCard.CloseSubWindow();
		if(null != craftItem)
			craftItem.CloseSubWindow();
	}

#endregion
}
