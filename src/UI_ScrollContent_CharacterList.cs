/// <summary>
/// Binds ScrollContent to the character slot type; the class adds no members of its own.
/// </summary>
public class UI_ScrollContent_CharacterList : ScrollContent<UIComponent_CharacterSlot>
{
}
