/// <summary>
/// Description tooltip data: a localization key and its format parameters; SetData ignores a null
/// or empty key and keeps the earlier values.
/// </summary>
public class UIComponent_TooltipData_Desc : TooltipDataBase
{
    public string kDesc;
    public string[] paramArray;

    public UIComponent_TooltipData_Desc() : base(DefineTooltip.TooltipType.Description) { }

    public void SetData(string _key, params string[] _params)
    {
        if(string.IsNullOrEmpty(_key))
        {
            return;
        }

        kDesc = _key;
        paramArray = _params;
    }
}
