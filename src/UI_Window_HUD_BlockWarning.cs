/*
 * Highlights board blocks with warnings, reusing a pool of warning components that only grows.
 * ShowBlockWarning matches pool entry i to warning i and hides the rest. HideBlockWarning ends and
 * hides every entry.
 */
using UnityEngine;
using System.Collections.Generic;
using common.logic.game;

[AddComponentMenu("RenneRa/UIWindow/HUD/BlockWarning")]
public class UI_Window_HUD_BlockWarning : WindowInGame
{
    protected List<UIComponent_HUD_BlockWarning> CompBlockWarnings = new List<UIComponent_HUD_BlockWarning>();

    public UI_Window_HUD_BlockWarning()
        : base(RenneRa.Window.WindowID.HUD_BLOCKWARNING, false)
    {
    }

    public void ShowBlockWarning(List<BlockWarningInfo> TargetBlocks)
    {
        // Example: with 5 cached and 3 warnings, none are created, entries 0 to 2 are shown, and
        // entries 3 and 4 are hidden.
        if (CompBlockWarnings.Count < TargetBlocks.Count)
        {
            int needCount = TargetBlocks.Count - CompBlockWarnings.Count;
            for (int i = 0; i < needCount; i++)
            {
                UIComponent_HUD_BlockWarning CompBlockWarning = UIComponent_HUD_BlockWarning.CreateComponent(this.transform);
                CompBlockWarning.gameObject.SetActive(false);
                CompBlockWarnings.Add(CompBlockWarning);
            }
        }

        for (int i = 0; i < CompBlockWarnings.Count; i++)
        {
            if (i < TargetBlocks.Count)
            {
                CompBlockWarnings[i].SetWarningType(TargetBlocks[i].Block, TargetBlocks[i].Warning);
                CompBlockWarnings[i].gameObject.SetActive(true);
            }
            else
            {
                CompBlockWarnings[i].gameObject.SetActive(false);
            }
        }
    }

    public void HideBlockWarning()
    {
        for (int i = 0; i < CompBlockWarnings.Count; i++)
        {
            // EndWarning runs on every entry, shown or not, before it is deactivated.
            CompBlockWarnings[i].EndWarning();
            CompBlockWarnings[i].gameObject.SetActive(false);
        }
    }
}
