/*
 * Draws one star card back choice in a selection list. The five-argument Init stores the slot
 * index and select callback, loads the back sprite named StarCard_Back_Icon_ plus the back's
 * InName, tints the guide frame by selection and icon state, and sets the default, lock and price
 * markers. The one-argument Init only sets the icon image. OnBtnClick_Select reports the stored
 * index to the callback, and Clear drops the callback so a reused slot reports nothing until it is
 * set up again.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Singleton.Data;


public class UIComponent_PopUp_StarCardBackSlot : ScrollListItem 
{
    public Image      cardIconImage = null;
    public GameObject selectObj     = null;
    public GameObject lockObj       = null;

    public Image priceIconImage     = null;
    public Text  priceText          = null;

    public Image guidImage          = null;
    /// <summary>
    /// Indexed by icon state value, with index 1 also used for the current selection; it must cover
    /// every state value that reaches SetGuidImage.
    /// </summary>
    public Color[] guidColorArray   = null;

    private const string STARCARD_BACK_ICON = "StarCard_Back_Icon_";

    private Action<int> _eventSelectSlot = null;
    /// <summary>
    /// Set to -1 by Clear; slot 0 is the default back.
    /// </summary>
    private int _slotIndex;

    //------------------------------------------------------------------------------------

    public void Clear ()
    {
        HideObj();

        _slotIndex = -1;
        _eventSelectSlot = null;
    }

    //------------------------------------------------------------------------------------

    public void Init ( int _index , bool _is_cur_select , GDS_ClientDefine.GDS_StarCardBack _db_card_back , Client_StarCardBackData.StarCardBackIconState _icon_state , Action<int> _func )
    {
        _slotIndex = _index;
        // These are stored before the null check, so a slot without data still reports its index
        // when clicked.
        _eventSelectSlot = _func;

        if ( null == _db_card_back )
        {
            return;
        }

        Helper_Linker.SetSprite(this, "Back_Image", SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK, STARCARD_BACK_ICON + _db_card_back.InName));

        SetGuidImage(_is_cur_select, _icon_state);
        SetSlotState(_db_card_back, _icon_state);
    }

    //------------------------------------------------------------------------------------

    public void Init ( GDS_ClientDefine.GDS_StarCardBack _db_card_back )
    {
        if(null != cardIconImage)
        {
            cardIconImage.sprite = SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD_BACK, STARCARD_BACK_ICON + _db_card_back.InName);        
        }
    }

    //------------------------------------------------------------------------------------

    private void SetGuidImage(bool _is_cur_select , Client_StarCardBackData.StarCardBackIconState _icon_state)
    {
        if ( null != guidImage )
        {
            // The current selection always uses color 1. A Select state that is not current uses
            // color 0, and any other state uses its own enum value, so a state with value 2 picks
            // color 2.
            int state_idx = ( _is_cur_select ? 1 : ( ( Client_StarCardBackData.StarCardBackIconState.Select == _icon_state ) ? 0 : (int)_icon_state ) );
            guidImage.color = guidColorArray[state_idx];
        }
    }

    //------------------------------------------------------------------------------------

    private void SetSlotState(GDS_ClientDefine.GDS_StarCardBack _db_card_back, Client_StarCardBackData.StarCardBackIconState _icon_state)
    {
        // Markers are reset first so a reused slot does not keep a lock from earlier data.
        HideObj();

        // Slot 0 always shows the select marker, whatever its icon state.
        if ( 0 == _slotIndex )
        {
            // default icon
            Helper_UI.SetActive(selectObj, true);
        }
        else
        {
            // Unlocked slots other than 0 show neither marker, and their price group is left as it
            // was.
            if ( Client_StarCardBackData.StarCardBackIconState.Lock == _icon_state )
            {
                Helper_UI.SetActive(lockObj, true);

                // A locked back without a price type hides the whole price group; otherwise the
                // price icon and price text are shown.
                if ( _db_card_back.PriceType == GDE_PriceType.GDE_PT_None )
                {
                    Helper_UI.SetActive(Helper_Linker.GetImage(this, "Price_Image").transform.parent, false);
                }
                else
                {
                    Helper_UI.SetActive(Helper_Linker.GetImage(this, "Price_Image").transform.parent, true);
                    Helper_Linker.SetSprite(this, "Price_Image", UIUtility.LoadSprite_PriceIcon(_db_card_back.PriceType));
                    Helper_Linker.SetText(this, "Price_Text", UIUtility.Util_MakeMoneyString_InsertComma(_db_card_back.Price));
                }
            }
        }
    }

    //------------------------------------------------------------------------------------

    private void HideObj ()
    {
        Helper_UI.SetActive(selectObj, false);
        Helper_UI.SetActive(lockObj, false);
    }
    //------------------------------------------------------------------------------------

    public void OnBtnClick_Select()
    {
        if ( null != _eventSelectSlot )
        {
            _eventSelectSlot(_slotIndex);
        }
    }

    //------------------------------------------------------------------------------------

    public static UIComponent_PopUp_StarCardBackSlot CreateComponent ( Transform parent )
    {
        GameObject prefab_object = UIUtility.CreateComponent_OutGame("UIComponent_PopUp_StarCardBackSlot");

        GameObject temp_object = UnityEngine.Object.Instantiate(prefab_object);
        // Scale is forced to one here.
        temp_object.transform.localScale = Vector3.one;

        // 부모 설정
        temp_object.transform.localPosition = Vector3.zero;
        temp_object.transform.SetParent(parent,false);
        // The copy is turned on right after creation.
        temp_object.SetActive(true);

        return temp_object.GetComponent<UIComponent_PopUp_StarCardBackSlot>();
    }

    //------------------------------------------------------------------------------------
}
