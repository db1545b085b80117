/// <summary>
/// Binds ScrollContent to the character deploy slot type; the class adds no members of its own.
/// </summary>
public class UI_ScrollContent_CharacterDeployList : ScrollContent<UIComponent_RelatedWorldTour_CharacterDeploySlot>
{
}
