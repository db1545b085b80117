/*
 * A ScrollContent bound to event pack slot items, adding no members of its own.
 */
using UnityEngine;

public class UI_ScrollContent_EventPackList : ScrollContent<UIComponent_RelatedWorldTour_EventPackSlot>
{
}
