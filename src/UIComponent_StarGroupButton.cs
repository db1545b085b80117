/*
 * A selectable team-group button with On and Off child roots, of which exactly one is active.
 * SetBtnClickHandler assigns the group, loads its logo into both roots, and stores a callback that
 * receives the group as an int on click. OnSelectChanged turns the button on only when its group
 * matches the selection.
 */
using UnityEngine;

using common;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/StarGroupButton")]
public class UIComponent_StarGroupButton : MonoBehaviour
{
    Transform Root_On;
    Transform Root_Off;

    public GDE_StarGroup Group { get; protected set; }

    protected CallbackInt BtnClickHandler;

    void Awake()
    {
        // The On and Off children must exist, and Awake starts the button in the off state.
        Root_On = transform.FindChild("On");
        Root_Off = transform.FindChild("Off");

        Toggle(false);
    }

    public void OnSelectChanged(GDE_StarGroup g)
    {
        Toggle(Group == g);
    }

    void Toggle(bool IsOn)
    {
        Root_On.gameObject.SetActive(IsOn);
        Root_Off.gameObject.SetActive(!IsOn);
    }

    void SetGroup(GDE_StarGroup g)
    {
        Group = g;

        // If the group is not in GameDB, both logos keep whatever sprite they already had.
        GDS_ClientDefine.GDS_StarGroup StarGroup = GameDB.instance.FindStarGroup(Group);
        if (StarGroup != null)
        {
            string txtSprite = StarGroup.LogoPath;
            Root_On.FindChild("Team_Logo").GetComponent<UnityEngine.UI.Image>().sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, txtSprite);
            Root_Off.FindChild("Team_Logo").GetComponent<UnityEngine.UI.Image>().sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, txtSprite);
        }
    }

    public void OnBtnClicked()
    {
        // Does nothing until SetBtnClickHandler has set a handler.
        if (BtnClickHandler != null)
            BtnClickHandler((int)Group);
    }

    public void SetBtnClickHandler(CallbackInt BtnCLK_Handler, GDE_StarGroup g)
    {
        SetGroup(g);

        BtnClickHandler = BtnCLK_Handler;
    }


    /// <summary>
    /// Unlike the card factories, this leaves the instance active.
    /// </summary>
    public static UIComponent_StarGroupButton CreateComponent(Transform parent)
    {
        GameObject goPrefab = UIUtility.CreateComponent_OutGame("UIComponent_StarGroupButton");
        GameObject _gameObject = GameObject.Instantiate(goPrefab);

        _gameObject.transform.localScale = goPrefab.transform.localScale;
        _gameObject.transform.localPosition = Vector3.zero;
        _gameObject.transform.SetParent(parent, false);

        return _gameObject.GetComponent<UIComponent_StarGroupButton>();
    }
}
