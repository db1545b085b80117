/*
 * A ScrollContent bound to star card back slot items, adding no members of its own.
 */
using UnityEngine;

public class UI_ScrollContent_StarCardBackList : ScrollContent<UIComponent_PopUp_StarCardBackSlot>
{
}
