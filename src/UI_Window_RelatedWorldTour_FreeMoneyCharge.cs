/*
 * Window with no logic of its own beyond linking its UI components before the base init.
 */
using UnityEngine;
using common.dto.web;
using Network.Web.Client;

public class UI_Window_RelatedWorldTour_FreeMoneyCharge : UI_Window_RelatedWorldTour
{
#region - Linker Values -

	protected UILinker Linker;
	
#endregion
	
#region - Init (R : Related) -

	public UI_Window_RelatedWorldTour_FreeMoneyCharge() : base(RenneRa.Window.WindowID.RELATED_WORLDTOUR_FREE_MONEY_CHARGE)
	{
	}
	
	/// <summary>
	/// The UILinker component must be on the same GameObject, because GetComponent's result is used
	/// without a null check.
	/// </summary>
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		base.InitWindow();
	}
	
#endregion
	
}
