/// <summary>Buttons of a common popup.</summary>
public enum EMessageButtonType
{
	OK,
	OK_Cancel,
}
