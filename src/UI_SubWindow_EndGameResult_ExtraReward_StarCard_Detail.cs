/*
 * Sub-window that previews one star card the player does not own, with a confirm button that calls
 * back once. CreateSubWindow instantiates the prefab under a parent. Awake then finds the Holder
 * child and creates the star card component in it, so SetWindowData needs Awake to have run.
 */
using UnityEngine;


using RenneRa.Window;
using common.def;

public class UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail : SubWindowBase
{
    protected Transform Holder;
    protected UIComponent_StarCard StarCard;

    protected CallbackEmpty OnClickHandler_Confirm;

    // Constructor
    public UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail()
    {

    }

    void Awake()
    {
        Holder = transform.FindChild("Holder");

        AttachComponent();
    }

    public void SetWindowData(int starcardID)
    {
        // Every card is shown with the same fixed grade.
        StarCard.SetNotOwnedStarCard_ForReward(starcardID, GDE_StarCardGrade.GDE_SCG_BP);

        StarCard.gameObject.SetActive(true);
    }

    public void SetWindowButtonHandler(CallbackEmpty OnClick_Confirm_Handler)
    {
        OnClickHandler_Confirm = OnClick_Confirm_Handler;
    }

    public void OnClick_Confirm()
    {
        if (null != OnClickHandler_Confirm)
        {
            OnClickHandler_Confirm();
            // Clearing the handler makes further confirm clicks do nothing until a new handler is
            // set.
            OnClickHandler_Confirm = null;
        }
    }

    void AttachComponent()
    {
        StarCard = UIComponent_StarCard.CreateComponent(Holder);
    }



    // Make Sub Window Function
    public static UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail CreateSubWindow(Transform parent)
    {
        GameObject prefab = UIUtility.CreateWindow_Ingame("UISubWindow_EndGameResult_ExtraReward_StarCard_Detail");

        GameObject gameObject = GameObject.Instantiate(prefab);

        UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail window = gameObject.GetComponent<UI_SubWindow_EndGameResult_ExtraReward_StarCard_Detail>();

        // Scale is copied from the prefab and position zeroed, then SetParent with false keeps
        // these local values rather than the world position.
        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);

        gameObject.SetActive(true);

        return window;
    }
}
