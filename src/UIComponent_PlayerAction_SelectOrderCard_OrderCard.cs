/*
 * Shows one card in the order-card pick. Awake finds four child objects and hides them all, and
 * ReadyCard shows just the card back. Select shows the dark overlay and check mark, choosing one
 * of two check sprites depending on whether the pick is the local player's. Clicks arrive through
 * IPointerClickHandler and are forwarded with the stored card ID to the handler set by
 * SetSelectHandler. The front-face child stays hidden in every state set here.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using common.def;



public class UIComponent_PlayerAction_SelectOrderCard_OrderCard : MonoBehaviour, IPointerClickHandler
{
    // . object
    protected Transform Ready_CardBack;
    protected Transform Select_CardOverBlock;
    protected Transform Select_CardMark;
    protected Transform Result_CardFront;
    // . callback
    protected CallbackInt OnCardSelectHandler;
    // . data
    protected int CardID;
    //
    void Awake()
    {
        // Child names must match the prefab; the lines below assume all four children exist.
        this.Ready_CardBack = transform.FindChild("Card_Back");
        this.Select_CardOverBlock = transform.FindChild("Card_Black_Panel");
        this.Select_CardMark = transform.FindChild("@Check_Icon");
        this.Result_CardFront = transform.FindChild("@Card_Front");
        //
        this.Ready_CardBack.gameObject.SetActive(false);
        this.Select_CardOverBlock.gameObject.SetActive(false);
        this.Select_CardMark.gameObject.SetActive(false);
        this.Result_CardFront.gameObject.SetActive(false);
    }
    // . external console
    public void ReadyCard()
    {
        this.Ready_CardBack.gameObject.SetActive(true);
        this.Select_CardOverBlock.gameObject.SetActive(false);
        this.Select_CardMark.gameObject.SetActive(false);
        this.Result_CardFront.gameObject.SetActive(false);
    }
    //
    public void Select(bool IsMine)
    {
        this.Ready_CardBack.gameObject.SetActive(false);
        this.Select_CardOverBlock.gameObject.SetActive(true);
        this.Select_CardMark.gameObject.SetActive(true);
        this.Result_CardFront.gameObject.SetActive(false);

        // Other players' picks get CardCheck02, and the local player's pick gets CardCheck01.
        if (IsMine == false)
        {
            this.Select_CardMark.GetComponent<Image>().sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance
                .Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, "Ingame_Img_CardCheck02");
        }
        else
        {
            this.Select_CardMark.GetComponent<Image>().sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance
                .Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_INGAME, "Ingame_Img_CardCheck01");
        }
    }
    //
    public void SetSelectHandler(CallbackInt select_handler, int CardID)
    {
        this.OnCardSelectHandler = select_handler;
        this.CardID = CardID;
    }
    // . Interface Function -----------------------
    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks that arrive before SetSelectHandler are ignored; clicks after a selection are
        // still forwarded.
        if (OnCardSelectHandler != null)
        {
            OnCardSelectHandler(CardID);
        }
    }
    // --------------------------------------------
}
