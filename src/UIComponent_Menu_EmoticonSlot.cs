/*
 * A clickable emoticon slot. SetSlotData stores the emoticon ID and the click handler, and shows
 * the emoticon through the inherited SetEmoticon. OnBtnClick passes the stored ID back to that
 * handler.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;


public class UIComponent_Menu_EmoticonSlot : UIComponent_EmoticonSetter
{
    protected int EmoticonID;
    protected CallbackInt HandlerSlotClick;

    /// <summary>
    /// Calling this again replaces both the ID and the handler, so later clicks report the new ID.
    /// </summary>
    public void SetSlotData(int emoticon_id, CallbackInt OnSlotClick)
    {
        EmoticonID = emoticon_id;
        HandlerSlotClick = OnSlotClick;

        SetEmoticon(EmoticonID);
    }

    public void OnBtnClick()
    {
        // A slot with no handler ignores clicks.
        if (HandlerSlotClick != null)
        {
            HandlerSlotClick(EmoticonID);
        }
    }

    public static UIComponent_Menu_EmoticonSlot CreateComponent(Transform parent)
    {
        GameObject AssetObj = UIUtility.CreateComponent_Ingame("UIComponent_Menu_EmoticonSlot");
        GameObject NewObj = Object.Instantiate(AssetObj);
        NewObj.transform.localScale = AssetObj.transform.localScale;
        NewObj.transform.localPosition = Vector3.zero;
        NewObj.transform.SetParent(parent, false);
        // Unlike the item popup, the slot is created active and is visible immediately.
        NewObj.SetActive(true);

        return NewObj.GetComponent<UIComponent_Menu_EmoticonSlot>();
    }
}
