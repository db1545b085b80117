/*
 * Two-state toggle that keeps a flag, mirrors it onto paired on and off objects, and reports each
 * click's new state to a listener.
 */
using UnityEngine;

public class UIComponent_OnOffSwitch : MonoBehaviour
{
    public System.Action<bool> eventOnOffSwitch;
    public GameObject onObject;
    public GameObject offObject;

    private bool _isCurSwitch = false;
    /// <summary>
    /// Setting this property changes only the flag, not the objects; SetSwitch updates both.
    /// </summary>
    public bool isCurSwitch { get { return _isCurSwitch; } set { _isCurSwitch = value; } }

    public void SetSwitch(bool _is_switch)
    {
        _isCurSwitch = _is_switch;
        if (null != onObject) onObject.SetActive(_isCurSwitch);
        if (null != offObject) offObject.SetActive(!_isCurSwitch);
    }

    public void OnBtnClick_OnOff()
    {
        bool is_switch = !_isCurSwitch;

        SetSwitch(is_switch);

        if (null != eventOnOffSwitch) eventOnOffSwitch(is_switch);
    }
}
