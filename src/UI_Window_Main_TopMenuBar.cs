/*
 * Top bar window that refreshes its remaining-turn and remaining-time parts on request and opens
 * the system menu.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_TopMenuBar : WindowInGame 
{
	protected UILinker Linker;
	
	public UIComponent_Main_RemainTurn RemainTurn;
	public UIComponent_Main_RemainTime RemainTime;
	
	public UI_Window_Main_TopMenuBar() : base(WindowID.BEGIN_INGAME_MAIN_WINDOW) {}
	
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		base.InitWindow();
	}
	
	public void SetTopMenuBarInfo()
	{
		// Neither part receives data here; each refreshes itself.
		RemainTurn.SetRemainTurn();
		RemainTime.SetRemainTime();
	}
	
	public void ShowSystemMenu()
	{
		AbstractGlobalInstance<GameUI>.Get().ShowMenu_System();
	}
}
