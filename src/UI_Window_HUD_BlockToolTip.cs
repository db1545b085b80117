/*
 * Manages two sets of tooltips drawn over board blocks. Admission tooltips cover every nation and
 * vacation spot block, and skill confirm tooltips cover nation blocks only. AttachComponent builds
 * both sets together the first time either Show method finds its list empty, so the map must be
 * loaded by then. After that, the Show and Hide methods only toggle the cached tooltips on and
 * off.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("RenneRa/UIWindow/HUD/BlockToolTip")]
public class UI_Window_HUD_BlockToolTip : WindowInGame
{
    protected List<UIComponent_HUD_BlockToolTipWindow_AdmissionMode> BlockAdmissionTooltipList = new  List<UIComponent_HUD_BlockToolTipWindow_AdmissionMode>();
    protected List<UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode> BlockSkillConfirmTooltipList = new  List<UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode>();

    public UI_Window_HUD_BlockToolTip()
        : base(RenneRa.Window.WindowID.BEGIN_INGAME_HUD, false)
    {
    }
    
    public void ShowAdmissionTooltips()
    {
        if (BlockAdmissionTooltipList.Count == 0)
        {
            AttachComponent();
        }

        // Resets the window to its parent's origin before the tooltips are shown.
        this.transform.localPosition = Vector3.zero;
        for (int i = 0;i < BlockAdmissionTooltipList.Count;i++)
        {
            BlockAdmissionTooltipList[i].gameObject.SetActive(true);
        }
    }

    public void HideAdmissionTooltips()
    {
        for (int i = 0;i < BlockAdmissionTooltipList.Count; i++)
        {
            BlockAdmissionTooltipList[i].gameObject.SetActive(false);
        }
    }

    public void ShowSkillConfirmTooltips()
    {
        this.transform.localPosition = Vector3.zero;
        if (BlockSkillConfirmTooltipList.Count == 0)
        {
            AttachComponent();
        }
        this.transform.localPosition = Vector3.zero;
        for (int i = 0;i < BlockSkillConfirmTooltipList.Count;i++)
        {
            BlockSkillConfirmTooltipList[i].gameObject.SetActive(true);
        }
    }

    public void HideSkillConfirmTooltips()
    {
        for (int i = 0; i < BlockSkillConfirmTooltipList.Count; i++)
        {
            BlockSkillConfirmTooltipList[i].gameObject.SetActive(false);
        }
    }

    private void AttachComponent()
    {
        // The admission and skill lists share indices over the nation blocks, so entry i in each
        // belongs to AllBlocks[i].
        List<BlockBase> AllBlocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);
        
        for (int i = 0; i < AllBlocks.Count; i++)
        {
            BlockAdmissionTooltipList.Add(UIComponent_HUD_BlockToolTipWindow_AdmissionMode.CreateComponent(this.transform));
            BlockAdmissionTooltipList[i].InitData(AllBlocks[i].BlockID);
            BlockSkillConfirmTooltipList.Add(UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode.CreateComponent(this.transform));
            BlockSkillConfirmTooltipList[i].InitData(AllBlocks[i].BlockID);
        }

        // Vacation spot blocks get admission tooltips only, appended after the nation ones.
        // Example: 20 nation and 4 vacation blocks give 24 admission and 20 skill confirm
        // tooltips, with the vacation ones at indices 20 to 23.
        List<BlockBase> ConcertAllBlocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_VacationSpot);

        for (int i = 0; i < ConcertAllBlocks.Count; i++)
        {
            BlockAdmissionTooltipList.Add(UIComponent_HUD_BlockToolTipWindow_AdmissionMode.CreateComponent(this.transform));
            BlockAdmissionTooltipList[AllBlocks.Count + i].InitData(ConcertAllBlocks[i].BlockID);
        }
    }
}
