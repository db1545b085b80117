/*
 * A selectable slot that shows one star card, how many of it the player owns, and a check mark.
 * Awake caches the RectTransform, takes the frame as the parent of the count text, and builds the
 * child star card under starCardTrans. Init runs after that and stores the card UID and a
 * selection callback, and OnBtnClick_Select hands that UID back through the callback.
 * CreateComponent instantiates the prefab, inactive, under a given parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedWorldTour_CraftCardSlot : MonoBehaviour
{
    public Transform starCardTrans;
    public Text cardCountText;
    public GameObject checkObj;

    RectTransform _rectTrans = null;
    GameObject _cardFrame = null;
    UIComponent_StarCard_S _starCard = null;

    System.Action<long> _eventSelectCard = null;
    long _cardUID = 0;

    #region Life Cycle

    void Awake()
    {
        _rectTrans = GetComponent<RectTransform>();
        if(null != cardCountText)
        {
            // The frame that SetActiveFrame toggles is the count text's parent object, so it
            // exists only when cardCountText is assigned.
            _cardFrame = cardCountText.transform.parent.gameObject;
        }
        AttachComponent();
    }

    #endregion

    public void Init(common.dto.web.STARCARD _card_data, bool _is_select, System.Action<long> _func)
    {
        _cardUID = _card_data.STARCARD_UID;
        _eventSelectCard = _func;

        if(null != cardCountText)
        {
            // The owned count from lobby status is shown with an "x" prefix, e.g. "x3".
            cardCountText.text = "x" + AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetStarCardCount(_card_data);
        }

        if(null != _starCard)
        {
            Helper_UI.SetActive(_starCard, true);
            _starCard.SetOwnedDeck(_cardUID);
            _starCard.SetActiveFrameEffect(false);
        }

        SetActiveCheck(_is_select);
    }

    public void SetActiveCheck(bool _is_active)
    {
        if(null != checkObj)
        {
            Helper_UI.SetActive(checkObj, _is_active);
        }
    }

    public void Clear()
    {
        _cardUID = 0;
        _eventSelectCard = null;
    }

    public void SetActiveFrame(bool _is_active)
    {
        if(null != _cardFrame)
        {
            Helper_UI.SetActive(_cardFrame, _is_active);
        }
    }

    public Vector3 GetTopPosition()
    {
        var position = transform.position;
        // Moves up by half the rect height scaled by 0.01, e.g. a 200-unit-tall rect puts the top
        // 1.0 above the slot's position.
        position.y += (_rectTrans.rect.height * 0.5f * 0.01f);
        return position;
    }

    public Vector3 GetBottomPosition()
    {
        var position = transform.position;
        position.y -= (_rectTrans.rect.height * 0.5f * 0.01f);
        return position;
    }

    public void OnBtnClick_Select()
    {
        if(null != _eventSelectCard)
        {
            // Sends the UID stored by Init; after Clear the callback is null, so clicks do
            // nothing.
            _eventSelectCard(_cardUID);
		}
    }

    void AttachComponent()
    {
        _starCard = UIComponent_StarCard_S.CreateComponent(starCardTrans);
    }
    
    public static UIComponent_RelatedWorldTour_CraftCardSlot CreateComponent(Transform parent)
    {
        GameObject package = UIUtility.CreateComponent_OutGame("UIComponent_RelatedWorldTour_CraftCardSlot");
        GameObject go = GameObject.Instantiate(package);
        go.transform.localScale = package.transform.localScale;
        go.transform.localPosition = Vector3.zero;
        // SetParent with worldPositionStays false keeps the local scale and position set above,
        // now relative to the new parent.
        go.transform.SetParent(parent, false);
        // The slot is returned inactive, and the caller has to activate it.
        go.SetActive(false);
        
        return go.GetComponent<UIComponent_RelatedWorldTour_CraftCardSlot>();
    }
}
