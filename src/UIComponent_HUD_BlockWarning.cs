/*
 * Warning bubble pinned to a map block that shows one of three localized game-over alarms.
 * SetWarningType binds the block, sets the text and sizes the box to the text, capped at the
 * description rect's size captured in Awake. Each LateUpdate it follows the block's player attach
 * point and is clamped inside the parent with a horizontal margin. Single-line messages also get a
 * vertical shift of the box. EndWarning only stops the tracking and leaves the bubble where it
 * last was.
 */
using UnityEngine;
using UnityEngine.UI;
using GDEnumType;
using common.dto.game;
using common.logic.game;
using common.util;

[AddComponentMenu("RenneRa/UIComponent/HUD_PlayerTooltipWindow/BlockWarning")]
public class UIComponent_HUD_BlockWarning : MonoBehaviour
{
    /// <summary>
    /// Padding added around the description rect to size the box; it is 20 wide and 23 high.
    /// </summary>
    private const float BOX_RECT_AND_DESC_RECT_WIDTH_GAP = 20f;
    private const float BOX_RECT_AND_DESC_RECT_HEIGHT_GAP = 23f;

    public Text TooltipMsg = null;

    private RectTransform SelfRectTr = null;
    private RectTransform ParentRectTr = null;

    private RectTransform BoxRectTr = null;
    private RectTransform DescRectTr = null;

    private BlockBase TargetBlock = null;
    private Rect DefaultTextDescRectSize;

    void Awake()
    {
        SelfRectTr = GetComponent<RectTransform>();
        BoxRectTr = SelfRectTr.FindChild("Box").GetComponent<RectTransform>();
        DescRectTr = SelfRectTr.FindChild("Box/Desc").GetComponent<RectTransform>(); ;

        // The prefab's description size becomes the upper bound for text growth.
        DefaultTextDescRectSize = DescRectTr.rect;
    }

    void LateUpdate()
    {
        UpdatePosition();
    }

    public void SetWarningType(int blockid, WarningType wt)
    {
        TargetBlock = AbstractGlobalInstance<GameMapManager>.Get().GetBlock(blockid);
        TooltipMsg.text = GetText(wt);
        UpdateSize();
    }

    public void EndWarning()
    {
        TargetBlock = null;
    }

    /// <summary>
    /// 텍스트에 맞게 위도우 크기 변경(버튼 모양에 이상이 않가게)
    /// </summary>
    void UpdateSize()
    {
        // The text size is capped at the default. For example, a preferred width of 300 with a
        // default of 250 gives 250, and the box becomes 270 wide.
        float width = Mathf.Min(TooltipMsg.preferredWidth, DefaultTextDescRectSize.width);
        float height = Mathf.Min(TooltipMsg.preferredHeight, DefaultTextDescRectSize.height);
        BoxRectTr.sizeDelta = new Vector3(width + BOX_RECT_AND_DESC_RECT_WIDTH_GAP, height + BOX_RECT_AND_DESC_RECT_HEIGHT_GAP);

        DescRectTr.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
        DescRectTr.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);

        // The root takes the box size, so the clamp below uses the real bubble bounds.
        SelfRectTr.sizeDelta = BoxRectTr.sizeDelta;
    }

    private void UpdatePosition()
    {
        if (TargetBlock != null)
        {
            if (null == ParentRectTr)
            {
                // The parent is fetched lazily because it is attached after Instantiate, which
                // runs Awake.
                ParentRectTr = transform.parent.GetComponent<RectTransform>();
            }

            SelfRectTr.localPosition = UIUtility.WorldPosToLocalPointInRect(TargetBlock.GetAttachPos(BlockBase.AttachPos.PLAYER).position, ParentRectTr, Vector2.zero);
            SelfRectTr.localScale = Vector3.one;

            ClampPosition();
        }
    }


    void ClampPosition()
    {
        // Horizontal inset from the parent edges; the vertical clamp has none.
        float SPAN = 10f;
        Vector3 localPos = SelfRectTr.localPosition;

        Vector3 minPosition = ParentRectTr.rect.min - SelfRectTr.rect.min;
        Vector3 maxPosition = ParentRectTr.rect.max - SelfRectTr.rect.max;

        localPos.x = Mathf.Clamp(SelfRectTr.localPosition.x, minPosition.x + SPAN, maxPosition.x - SPAN);
        localPos.y = Mathf.Clamp(SelfRectTr.localPosition.y, minPosition.y + 0, maxPosition.y + 0);

        SelfRectTr.localPosition = localPos;

        if (TooltipMsg.cachedTextGenerator.lineCount == 1)
        {
            // Half the unused description height moves the box up. For example, a default height
            // of 60 and text 30 high give a box y of 15.
            float gap = DefaultTextDescRectSize.height - TooltipMsg.preferredHeight;
            BoxRectTr.localPosition = new Vector3(BoxRectTr.localPosition.x, gap * 0.5f);    //공백이 상단으로 간다.          
        }
    }

    private string GetText(WarningType wt)
    {
        switch (wt)
        {
            case WarningType.DOME_6:
                return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_DOMEFEST");
            case WarningType.MONOPOLY_CONCERT:
                return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_MONOPOLYTRIPLE");
            case WarningType.MONOPOLY_RESORT:
                return Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr("POPUP_ALARMGAMEOVER_RESORTQUADRA");
        }

        // Warning types without a mapping show an empty message.
        return string.Empty;
    }

    public static UIComponent_HUD_BlockWarning CreateComponent(Transform trParent)
    {
        string prefabName = "UIComponent_HUD_BlockWarning";
        GameObject prefab = UIUtility.CreateComponent_Ingame(prefabName);
        GameObject newMember = GameObject.Instantiate(prefab);
        newMember.transform.SetParent(trParent, false);

        return newMember.GetComponent<UIComponent_HUD_BlockWarning>();
    }
}
