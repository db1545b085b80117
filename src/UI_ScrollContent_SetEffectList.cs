/*
 * A ScrollContent bound to set effect slot items, adding no members of its own.
 */
using UnityEngine;

public class UI_ScrollContent_SetEffectList : ScrollContent<UIComponent_RelatedCardDeck_StarCardSetEffectWindow_SetEffectSlot>
{
}
