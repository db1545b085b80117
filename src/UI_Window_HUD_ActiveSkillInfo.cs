/*
 * Shows a skill info badge for each block where the local player can use an active skill.
 * SetWindowData grows a pool of badge components to the length of the block list. For each block
 * id it then looks up the nation block, the local player's star card on it and that card's game
 * data entry. It fills and shows the badge at the same index as the block. HideActiveSkillInfo
 * hides the whole pool, which is kept for reuse.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class UI_Window_HUD_ActiveSkillInfo : WindowInGame
{
    protected List<UIComponent_HUD_ActiveSkillInfo> AllComponents_AcitveSkillInfos = new List<UIComponent_HUD_ActiveSkillInfo>();

    public UI_Window_HUD_ActiveSkillInfo()
        : base(RenneRa.Window.WindowID.HUD_ACTIVE_SKILL_INFO, false)
    {
    }

    protected override void InitWindow()
    {
        base.InitWindow();
    }

    public void SetWindowData(List<int> canUseActiveSkillBlock)
    {
        this.transform.localPosition = Vector3.zero;

        // The pool only grows: with 3 badges cached and 5 blocks, 2 more are made, and later
        // shorter lists reuse the first entries.
        if (AllComponents_AcitveSkillInfos.Count < canUseActiveSkillBlock.Count)
        {
            int needCacheCount = canUseActiveSkillBlock.Count - AllComponents_AcitveSkillInfos.Count;
            CacheComponent(needCacheCount);
        }

        for (int i = 0; i < canUseActiveSkillBlock.Count; i++)
        {
            BlockNation TargetBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(canUseActiveSkillBlock[i]) as BlockNation;
            // If the block is not a nation block, holds no card of the local player, or the card
            // has no data entry, badge i is left as it was rather than activated.
            if (null != TargetBlock)
            {
                common.dto.game.star_card Star_Card = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().GetStarCard(TargetBlock.CH_StarCardInstID);
                if (Star_Card != null)
                {
                    GDS_ClientDefine.GDS_StarCard t = common.util.singleton<common.GameDB>.instance.FindStarCard(Star_Card.id_db);
                    if (t != null)
                    {
                        AllComponents_AcitveSkillInfos[i].gameObject.SetActive(true);
                        AllComponents_AcitveSkillInfos[i].SetActiveSkillInfo(canUseActiveSkillBlock[i], t.SkillID, Star_Card.grade);
                    }
                }
            }
        }
    }

    public void HideActiveSkillInfo()
    {
        for (int i = 0; i < AllComponents_AcitveSkillInfos.Count; i++)
        {
            AllComponents_AcitveSkillInfos[i].gameObject.SetActive(false);
        }
    }

    private void CacheComponent(int Count)
    {
        GameObject PrefabComponentSkillInfo = UIUtility.CreateComponent_Ingame("UIComponent_HUD_ActiveSkillInfo");

        for (int i = 0; i < Count; i++)
        {
            GameObject CachedComponentSkillInfo = UnityEngine.GameObject.Instantiate(PrefabComponentSkillInfo);
            AllComponents_AcitveSkillInfos.Add(CachedComponentSkillInfo.GetComponent<UIComponent_HUD_ActiveSkillInfo>());
            // SetParent with false keeps the template's local position and scale under this
            // window.
            CachedComponentSkillInfo.transform.SetParent(this.transform, false);
            CachedComponentSkillInfo.SetActive(false);
        }
    }
}
