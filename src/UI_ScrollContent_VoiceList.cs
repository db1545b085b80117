/*
 * A ScrollContent bound to voice purchase slot items, adding no members of its own.
 */
using UnityEngine;

public class UI_ScrollContent_VoiceList : ScrollContent<UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot>
{
}
