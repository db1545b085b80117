/*
 * Mirrors a Unity Toggle's on/off state onto optional visuals: a color on an image and a text, a
 * pair of on/off objects, and a looping animation. UpdateToggleUI must be called with the state to
 * refresh them. SetToggleOn and IsToggleOn go through the Toggle cached in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class UIComponent_Toggle : MonoBehaviour
{
    //====================================================
    // Unity Inspector properties
    //====================================================
    public Toggle           toggle { get; private set; }
    public Image            changeImage;
    public Text             changeText;
    public Color            onColor;
    public Color            offColor;
    public GameObject       OnObject;
    public GameObject       OffObject;

    public string           onAni;
    public string           offAni;

    //====================================================
    // Internal properties
    //====================================================
    protected Animation     _Anim;

    //====================================================
    // Functions
    //====================================================
    public void             SetToggleOn(bool _is_on)
    {
        // Does nothing before Awake has cached the Toggle.
        if( null != toggle )
        {
            toggle.isOn = _is_on;
        }
    }

    public void             UpdateToggleUI(bool _is_on)
    {
        if(null != changeImage )
        {
            changeImage.color = _is_on ? onColor : offColor;
        }

        if(null != changeText )
        {
            changeText.color = _is_on ? onColor : offColor;
        }

        if(null != OnObject )
        {
            OnObject.SetActive(_is_on);
        }

        if(null != OffObject )
        {
            OffObject.SetActive(!_is_on);
        }

        // _Anim is only fetched when both clip names are set, so leaving either name empty
        // disables the animation entirely.
        if (null != _Anim)
            AnimationUtil.PlayAnimation(_Anim, _is_on ? onAni : offAni, WrapMode.Loop, 1.0f);
    }

    public bool             IsToggleOn()
    {
        if( null != toggle )
        {
            return toggle.isOn;
        }

        // Reports off when no Toggle has been cached.
        return false;
    }

    void Awake()
    {
        if (null == toggle)
        {
            toggle = GetComponent<Toggle>();
        }

        // The Animation component is optional, and _Anim stays null if none is attached.
        if (null == _Anim && !string.IsNullOrEmpty(onAni) && !string.IsNullOrEmpty(offAni))
        {
            _Anim = GetComponent<Animation>();
        }
    }
}
