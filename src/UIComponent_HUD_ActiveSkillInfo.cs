/*
 * Floating HUD label that shows the name and grade-dependent description of a star-card active
 * skill next to a map block. SetActiveSkillInfo binds the block and fills the text. Every
 * LateUpdate the label is moved to the block's player attach point, converted into the parent
 * rect's local space 60 units below that point, and then clamped so it stays inside the parent.
 */
using UnityEngine;
using UnityEngine.UI;
using GDEnumType;
using GDE_SCSKTriggerType = GDE_SCSK_TriggerType;
using common;
using common.logic.game;
using common.util;

public class UIComponent_HUD_ActiveSkillInfo : UILinker
{
    private BlockBase BlockOwner = null;

    private RectTransform SelfRectTr = null;
    private RectTransform ParentRectTr = null;

    void Awake()
    {
        SelfRectTr = GetComponent<RectTransform>();
        LinkAllComponent();
    }

    void LateUpdate()
    {
        UpdatePosition();
    }

    /// <summary>
    /// If no skill with the Active trigger is found, the labels keep whatever text they had before;
    /// the block is still bound and tracked.
    /// </summary>
    public void SetActiveSkillInfo(int blockID, int starcardSkillId, GDE_StarCardGrade starcardGrade)
    {
        BlockOwner = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(blockID);

        var sc = singleton<GameDB>.instance.FindStarCardSkill(starcardSkillId, GDE_SCSKTriggerType.GDE_SCSK_TRIGGER_Active);

        if (null != sc)
        {
            string name = UIUtility.GetStarCard_SkillName_LK(sc.Name);
            string desc = UIUtility.GetStarCard_SkillDesc_LK(sc.Name, starcardGrade);

            Helper_Linker.SetText(this, "Name",name);
            Helper_Linker.SetText(this, "Desc", desc);
        }
    }

    void UpdatePosition()
    {
        if (BlockOwner != null)
        {
            // The parent is looked up lazily because CreateComponent calls SetParent only after
            // Instantiate, and Awake has already run by then.
            if (null == ParentRectTr)
            {
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            Vector3 worldPos = BlockOwner.GetAttachPos(BlockBase.AttachPos.PLAYER).position;
            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(worldPos, ParentRectTr, -Vector2.up * 60f);
            SelfRectTr.localScale = Vector3.one;
            ClampPosition();
        }
    }

    void ClampPosition()
    {
        Vector3 localPos = SelfRectTr.localPosition;

        // These bounds keep this rect inside the parent rect: parent min minus own min is the
        // lowest allowed local position. For example, a parent min x of -500 and an own min x of
        // -50 give -450.
        Vector3 minPosition = ParentRectTr.rect.min - SelfRectTr.rect.min;
        Vector3 maxPosition = ParentRectTr.rect.max - SelfRectTr.rect.max;

        localPos.x = Mathf.Clamp(SelfRectTr.localPosition.x, minPosition.x, maxPosition.x);
        localPos.y = Mathf.Clamp(SelfRectTr.localPosition.y, minPosition.y, maxPosition.y);

        SelfRectTr.localPosition = localPos;
    }

    public static UIComponent_HUD_ActiveSkillInfo CreateComponent(Transform trParent)
    {
        GameObject prefab = UIUtility.CreateComponent_Ingame("UIComponent_HUD_ActiveSkillInfo");
        GameObject obj = GameObject.Instantiate(prefab);
        obj.transform.SetParent(trParent, false);
        return obj.GetComponent<UIComponent_HUD_ActiveSkillInfo>();
    }


}
