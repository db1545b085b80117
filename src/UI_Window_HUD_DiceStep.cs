/*
 * Shows, for each dice total from 2 to 12, what lies on the block that many steps ahead of the
 * local player. InitWindow builds eleven step info components, one per total. ShowDiceStepInfo
 * walks forward along NextBlock from the player's current block and hands each component its
 * block. On first show it also creates hidden content boxes for every nation and vacation spot
 * block, each bound to its block through OwnerBlock.
 */
using UnityEngine;

using System.Collections.Generic;
using common.logic.game;

[AddComponentMenu("RenneRa/UIWindow/HUD/DiceStep")]
public class UI_Window_HUD_DiceStep : WindowInGame
{
    protected GameObject ContentBoxPrefab;
    protected List<UIComponent_HUD_DiceStepWindow_DiceStepInfo> AllComponents_DiceStepInfo = new List<UIComponent_HUD_DiceStepWindow_DiceStepInfo>();
    protected List<UIComponent_HUD_DiceStepWindow_ContentBox> AllComponents_DiceContentBox = new List<UIComponent_HUD_DiceStepWindow_ContentBox>();
    
    public UI_Window_HUD_DiceStep()
        : base(RenneRa.Window.WindowID.HUD_DICE_STEP, false)
    {
    }

    protected override void InitWindow()
    {
        AttachAllDiceStep();
        base.InitWindow();
    }

    public void ShowDiceStepInfo()
    {
        this.transform.localPosition = Vector3.zero;

        GamePlayer ME = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe();

        BlockBase CenterBlock = ME.GetCurrentBlock();
        // Starts one block ahead; the loop advances before each use, so total 2 reads the block
        // two ahead of CenterBlock.
        BlockBase CurrentBlock = CenterBlock.NextBlock;

        // Content boxes are built on first show rather than in InitWindow, so the map's blocks
        // must exist by the first call.
        if (AllComponents_DiceContentBox.Count == 0)
        {
            AttachAllContentBox();
        }

        for (int i = 2; i <= 12; i++)
        {
            CurrentBlock = CurrentBlock.NextBlock;
            // Total i uses component i - 2, so totals 2 to 12 fill indices 0 to 10, exactly the
            // eleven made in AttachAllDiceStep.
            AllComponents_DiceStepInfo[i-2].ShowStepInfo(i, ME.UserID, CurrentBlock);
        }
    }

    public void HideDiceStepInfo()
    {
        for (int i = 0; i < AllComponents_DiceStepInfo.Count; i++)
        {
            AllComponents_DiceStepInfo[i].HideStepInfo();
        }
    }
    
    private void AttachAllDiceStep()
    {
        GameObject PrefabComponentDiceStepInfo = UIUtility.CreateComponent_Ingame("UIComponent_HUD_DiceStepWindow_DiceStepInfo");
        // Eleven components, one for each two-dice total from 2 to 12.
        for (int i = 0;i < 11;i++)
        {
            GameObject CachedComponentDiceStepInfo = GameObject.Instantiate(PrefabComponentDiceStepInfo);
            AllComponents_DiceStepInfo.Add(CachedComponentDiceStepInfo.GetComponent<UIComponent_HUD_DiceStepWindow_DiceStepInfo>());
            CachedComponentDiceStepInfo.transform.SetParent(this.transform, false);
            CachedComponentDiceStepInfo.SetActive(false);
        }
    }

    private void AttachAllContentBox()
    {
        ContentBoxPrefab = UIUtility.CreateComponent_Ingame("UIComponent_HUD_DiceStepWindow_ContentBox");

        List<BlockBase> Nation_Blocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_Nation);

        for (int i = 0; i < Nation_Blocks.Count; i++)
        {
            AttachContentBox(Nation_Blocks[i].BlockID);
        }

        List<BlockBase> Concert_Blocks = AbstractGlobalInstance<GameMapManager>.Get().GetAllBlocksByType(GDE_BlockType.GDE_BT_VacationSpot);

        for (int i = 0; i < Concert_Blocks.Count; i++)
        {
            AttachContentBox(Concert_Blocks[i].BlockID);
        }
    }

    private void AttachContentBox(int blockID)
    {
        // Each box starts inactive, and only its OwnerBlock links it to its block.
        GameObject CachedComponentDiceContentBox = UnityEngine.GameObject.Instantiate(ContentBoxPrefab);
        AllComponents_DiceContentBox.Add(CachedComponentDiceContentBox.GetComponent<UIComponent_HUD_DiceStepWindow_ContentBox>());
        CachedComponentDiceContentBox.transform.SetParent(this.transform, false);
        CachedComponentDiceContentBox.SetActive(false);

        UIComponent_HUD_DiceStepWindow_ContentBox ContentBox = CachedComponentDiceContentBox.GetComponent<UIComponent_HUD_DiceStepWindow_ContentBox>();

        ContentBox.OwnerBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(blockID);
    }
}
