/*
 * A ScrollContent bound to UIComponent_DiceSlot items, adding no members of its own.
 */
using UnityEngine;

public class UI_ScrollContent_DiceList : ScrollContent<UIComponent_DiceSlot>
{
}
