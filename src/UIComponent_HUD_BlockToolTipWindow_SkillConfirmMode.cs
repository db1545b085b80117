/*
 * Shows a tooltip over one map tile with the main skill of the star card placed there. The caller
 * runs CreateComponent, then InitData with a block ID, then activates the object. After that,
 * Update refreshes the content and then the position every frame. The content is visible only
 * while the tile has an owner, and the skill is shown only on Nation tiles. Name, icon and
 * background color are cached in fields, so the UI is touched only when a value changes.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.dto.game;
using common.logic.game;
using common.util;

public class UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode : UILinker
{
    protected long MyID;

    /// <summary>
    /// UpdateData reads this without a null check, so InitData must run before the first Update.
    /// </summary>
    protected BlockBase CurrentBlock = null;

    protected RectTransform SelfRectTr = null;
    protected RectTransform ParentRectTr = null;

    /// <summary>
    /// These hold the last values written to the UI. The white and empty starting values make the
    /// first valid skill write name, icon and color.
    /// </summary>
    Color BGColor = Color.white;
    string SkillName = string.Empty;
    string SkillIcon = string.Empty;

    public void InitData(int blockID)
    {
        MyID = AbstractGlobalInstance<GamePlayerManager>.Get().GetMe().UserID;
        CurrentBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(blockID);
    }

    /// <summary>
    /// CreateComponent leaves the object inactive, and Awake runs only on first activation, so
    /// components are linked when the caller shows the tooltip.
    /// </summary>
    void Awake()
    {
        SelfRectTr = GetComponent<RectTransform>();
        LinkAllComponent();
    }

    void Update()
    {
        UpdateData();
        UpdatePosition();
    }

    public void UpdateData()
    {
        // Visibility is checked before it is set, so per-frame calls only change the active state
        // when ownership changes.
        if (false == CurrentBlock.HasOwner())
        {
            if (Helper_Linker.ActiveInHierarchy(this, "BlockTooltip_Content") == true)
            {
                Helper_Linker.SetActiveLinkedGO(this, "BlockTooltip_Content", false);
            }
        }
        else
        {
            if (Helper_Linker.ActiveInHierarchy(this,"BlockTooltip_Content") == false)
            {
                Helper_Linker.SetActiveLinkedGO(this, "BlockTooltip_Content", true);
            }

            //얻을 수 있는 스킬인 경우 다르게
            if (CurrentBlock.GetDB().BlockType == GDE_BlockType.GDE_BT_Nation)
            {
                // Unlike the admission tooltip, every lookup here is null-checked, and a missing
                // card or DB entry leaves the content as it was.
                star_card cli_card = CurrentBlock.Owner.GetStarCard(CurrentBlock.CH_StarCardInstID);

                if (null != cli_card)
                {
                    GDS_ClientDefine.GDS_StarCard gameDBStarCard = singleton<GameDB>.instance.FindStarCard(cli_card.id_db);

                    if (null != gameDBStarCard)
                    {
                        GDS_ClientDefine.GDS_StarCardSkill gameDBStarCardSkill = singleton<GameDB>.instance.FindStarCardSkill_UIMain(gameDBStarCard.SkillID);

                        // If the card has no main skill, the content is hidden, since this tooltip
                        // only confirms a skill.
                        if (null != gameDBStarCardSkill)
                        {
                            // Name and description are rebuilt only when the skill name changes,
                            // so a grade change alone on the same skill does not refresh the
                            // description.
                            if (SkillName != gameDBStarCardSkill.Name)
                            {
                                string name = UIUtility.GetStarCard_SkillName_LK(gameDBStarCardSkill.Name);
                                string desc = UIUtility.GetStarCard_SkillDesc_LK(gameDBStarCardSkill.Name, cli_card.grade);

                                Helper_Linker.SetText(this, "SkillName_Text", name);
                                Helper_Linker.SetText(this, "SkillDesc_Text", desc);

                                SkillName = gameDBStarCardSkill.Name;
                            }

                            if (SkillIcon != gameDBStarCardSkill.SkillIcon)
                            {
                                Sprite spriteSkillIcon = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_SKILL_ICON, gameDBStarCardSkill.SkillIcon);
                                Helper_Linker.SetSprite(this, "SkillIcon", spriteSkillIcon);

                                SkillIcon = gameDBStarCardSkill.SkillIcon;
                            }

                            // The color follows the current owner's team, so the tooltip is
                            // recolored after an ownership change even when the skill stays the
                            // same.
                            if (BGColor != GetToolTipColor())
                            {
                                Helper_Linker.SetImageColor(this, "Tooplip_BG", GetToolTipColor());

                                BGColor = GetToolTipColor();
                            }
                        }
                        else if (Helper_Linker.ActiveInHierarchy(this, "BlockTooltip_Content"))
                        {
                            Helper_Linker.SetActiveLinkedGO(this, "BlockTooltip_Content", false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the other HUD widgets, this placement is not clamped, so the tooltip can reach past
    /// the parent's edges near the screen border.
    /// </summary>
    private void UpdatePosition()
    {
        if (CurrentBlock != null)
        {
            if (null == ParentRectTr)
            {
                // The parent is assigned after Instantiate, so its RectTransform is fetched on
                // first use and cached.
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            Vector3 worldPos = CurrentBlock.GetAttachPos(BlockBase.AttachPos.PLAYER).position;

            Vector2 offsetPos = Vector2.zero;

            if (CurrentBlock.GetDB().IsMapLeft)
                offsetPos *= -1f;

            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, ParentRectTr, offsetPos);
            SelfRectTr.localScale = Vector3.one;
        }
    }

    private Color GetToolTipColor()
    {
        // The team test pairs the tile's OwnerID with the local account ID from the player
        // manager. It picks one color for the local player's team and another for everyone else,
        // both at 0.8 alpha.
        if (AbstractGlobalInstance<GameManager>.Get().GameStatus.IsSameTeam(CurrentBlock.OwnerID, AbstractGlobalInstance<GamePlayerManager>.Get().MyAccountID))
        {
            return UIUtility.HexToColor("008C0C", 0.8f);
        }

        return UIUtility.HexToColor("B30202", 0.8f);
    }

    public static UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode CreateComponent(Transform parant)
    {
        GameObject prefab = UIUtility.CreateComponent_Ingame("UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode");
        GameObject newMember = GameObject.Instantiate(prefab);
        // Scale and position are set before SetParent with worldPositionStays false, so these
        // local values carry over unchanged under the new parent.
        newMember.transform.localScale = prefab.transform.localScale;
        newMember.transform.localPosition = Vector3.zero;
        newMember.transform.SetParent(parant, false);
        // The tooltip starts hidden and only updates once the caller activates it after InitData.
        newMember.SetActive(false);

        return newMember.GetComponent<UIComponent_HUD_BlockToolTipWindow_SkillConfirmMode>();
    }
}
