/*
 * Shows one guide entry in a scrolling list, either as a game card or as an image with localized
 * text. Init first makes sure the card component exists, then uses the guide type to switch
 * between the card and the image panel. For card guides IMG_Path is read as a card number;
 * otherwise it is a sprite name in the guide atlas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using common;
using Singleton.Data;

using BestHTTP.Extensions;

public class UIComponent_PopUp_GuideSlot : ScrollListItem
{
    public Image guidImage = null;
    public Text descText = null;
    public Transform smCardTrans = null;

    private UIComponent_SMCard _smCard = null;

    /// <summary>
    /// The card is drawn 1.3 times larger in x and y, and z scale stays 1.
    /// </summary>
    private const float SMCARD_SCALE = 1.3f;

    //------------------------------------------------------------------------------------

    public void Init ( GDS_ClientDefine.GDS_Guide _guide )
    {
        if ( null == _guide )
        {
            return;
        }

        // Must run before SetActive and the card setup, because both use _smCard.
        AttachComponent();

        bool is_card = ( GDE_GuideType.GDE_GT_GameRandomCard == _guide.GuideType );

        SetActive(is_card);

        if ( is_card )
        {
            if ( null != _smCard )
            {
                // IMG_Path is converted to an integer card number here, not loaded as a sprite.
                _smCard.SetSMCard(_guide.IMG_Path.ToInt32(),null);
            }
        }
        else
        {
            if ( null != guidImage )
            {
                guidImage.sprite = LoadSprite_Guide(_guide.IMG_Path);
            }

            if ( null != descText )
            {
                descText.text = SingletonData<Localization>.Instance.GetLocalizeStr(_guide.Localizestr);
            }
        }
    }

    //------------------------------------------------------------------------------------
    
    private void SetActive ( bool _is_card )
    {
        if ( null != guidImage )
        {
            // This turns off the whole parent of the guide image, not only the image.
            Helper_UI.SetActive(guidImage.transform.parent,!_is_card);
        }

        Helper_UI.SetActive(_smCard, _is_card);
    }

    //------------------------------------------------------------------------------------

    private Sprite LoadSprite_Guide ( string _img_path )
    {
        return SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_GUIDE , _img_path );
    }

    //------------------------------------------------------------------------------------

    private void AttachComponent ()
    {
        if ( null == _smCard )
        {
            // Runs once per slot; after that the existing card is reused.
            _smCard = UIComponent_SMCard.CreateComponenet(smCardTrans);

            if ( null != _smCard )
            {
                _smCard.transform.localScale = new Vector3(SMCARD_SCALE,SMCARD_SCALE,1.0f);

                // With its event trigger removed, the guide card no longer runs the pointer
                // handlers that trigger held.
                EventTrigger card_trigger = _smCard.GetComponent<EventTrigger>();
                if ( null != card_trigger )
                {
                    Destroy(card_trigger);
                }
            }
        }
    }

    //------------------------------------------------------------------------------------
}
