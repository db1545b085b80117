/*
 * A button that switches the block tooltips: each mode sets the linked 'Btn' object to a named
 * state and shows or hides the matching tooltip through GameUI.
 */
using UnityEngine;

using RenneRa.Window;

public class UI_Window_Main_BlockToolTipButton : WindowInGame
{
	protected UILinker Linker;
	
	public UI_Window_Main_BlockToolTipButton() : base(WindowID.MAIN_WINDOW_BLOCK_TOOLTIP_BUTTON) {}
	
	protected override void InitWindow()
	{
		Linker = GetComponent<UILinker>();
		Linker.LinkAllComponent();
		
		base.InitWindow();
		
		// Clears the stage ID text once the linker is ready.
		Helper_Linker.SetText(Linker, "StageID_Text", string.Empty);
	}
	
	public void SetWindowData(long stageUID)
	{
		Helper_Linker.SetText(Linker, "StageID_Text", string.Empty);
	}
	
	public void ActiveBlockTooltipButton()
	{
		Helper_Linker.ToggleLinkedObject(Linker, "Btn", "None");
	}
	
	public void InactiveBlockTooltipButton()
	{
		// Inactive hides both tooltips, while each other mode hides at most one.
		Helper_Linker.ToggleLinkedObject(Linker, "Btn", "NotClickable");
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_HideBlockAdmissionTooltip();
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_HideBlockSkillConfirmTooltip();
	}
	
	public void OnBtnClick_AdmissionMode()
	{
		// Admission mode shows its tooltip and leaves the skill-confirm tooltip as it was.
		Helper_Linker.ToggleLinkedObject(Linker, "Btn", "Admission");
		
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_ShowBlockAdmissionTooltip();
	}
	
	public void OnBtnClick_SkillConfirmMode()
	{
		Helper_Linker.ToggleLinkedObject(Linker, "Btn", "SkillConfirm");
		
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_ShowBlockSkillConfirmTooltip();
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_HideBlockAdmissionTooltip();
	}
	
	public void OnBtnClick_HideMode()
	{
		// Only the skill-confirm tooltip is hidden, so an open admission tooltip stays up.
		Helper_Linker.ToggleLinkedObject(Linker, "Btn", "None");
		AbstractGlobalInstance<GameUI>.Get().HUD_UI_HideBlockSkillConfirmTooltip();
	}
}
