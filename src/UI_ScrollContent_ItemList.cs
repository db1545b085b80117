using UnityEngine;

/// <summary>
/// Scroll list whose slots are UIComponent_ItemSlot; behaviour comes from ScrollContent.
/// </summary>
public class UI_ScrollContent_ItemList : ScrollContent<UIComponent_ItemSlot>
{
}
