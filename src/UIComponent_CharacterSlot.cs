/*
 * Draws one character entry in a scrolling lobby list. The entry is either an owned character,
 * keyed by its unique ID, or an unowned one, keyed by its character ID and shown with a price.
 * Init picks the mode and stores the key, then SetupComponent refreshes the level text, in-use
 * check box, illustration and the level/price group from LobbyManager's LobbyStatus and GameDB.
 * Dual-price characters keep a current price index that ToggleDuarPrice cycles and redraws. A
 * click either reports the slot index to the registered handler or opens the purchase UI.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UIComponent_CharacterSlot : ScrollListItem 
{
  /// <summary>
  /// Slot position passed to the select handler on click; Clear sets it to -1.
  /// </summary>
  protected int         Index;
  protected int         CharacterID;
  protected long        CharacterUID;
  protected CallbackInt OnBtnClickHandler_Select;
  /// <summary>
  /// Entry of the dual price list currently shown; starts at -1 and is only set by Init for unowned
  /// slots or advanced by ChangeDualPriceIndex.
  /// </summary>
  protected int DualPriceIndex = -1;
  
  /// <summary>
  /// Only the first handler sticks: later calls are ignored until Clear nulls the field, so a
  /// pooled slot must be cleared before Init can give it a new handler.
  /// </summary>
  public void SetButtonHandler( CallbackInt handler )
  {
    if( null == this.OnBtnClickHandler_Select )
    {
      this.OnBtnClickHandler_Select = handler;
    }
  }
  
  public void SetSelectedSlot()
  {
    SwitchGameObject( "Select_Glow", true );
  }
  
  public void ClearSelectedSlot()
  {
    SwitchGameObject( "Select_Glow", false );
  }

  public override void Clear()
  {
    base.Clear();

    this.Index        = -1;
    this.CharacterID  = 0;
    this.CharacterUID = 0L;
    this.OnBtnClickHandler_Select = null;
  }
  
  /// <summary>
  /// Owned slots show the new mark and glow as flagged, while unowned slots always hide both. The
  /// price index is stored before SetNotOwnedCharacterSlot because its setup can reach
  /// SetDualPrice, which reads DualPriceIndex.
  /// </summary>
  public void Init( int index, long characterUID, int characterID, bool isOwned, bool isSelect, bool isNewMark, int dualPriceIdx, CallbackInt handler )
  {
    if( true == isOwned )
    {
      SetOwnedCharacterSlot( index, characterUID );
      Helper_Linker.SetActiveLinkedGO( this, "NewPont"     , isNewMark );
      Helper_Linker.SetActiveLinkedGO( this, "Select_Glow" , isSelect ); 
    }
    else
    {
      DualPriceIndex = dualPriceIdx;
      SetNotOwnedCharacterSlot( index, characterID );
      Helper_Linker.SetActiveLinkedGO( this, "NewPont"      , false );
      Helper_Linker.SetActiveLinkedGO( this, "Select_Glow"  , false ); 
    }
    
    SetButtonHandler( handler );
  }

  public void ToggleDuarPrice()
  {
    ChangeDualPriceIndex();
    SetDualPrice();
  }

  public int GetDualPriceIndex() { return DualPriceIndex; }
                                  
  
  private void SetOwnedCharacterSlot( int index, long characterUID )
  {
    // Owned slots are keyed by the UID with the ID set to 0, and unowned slots the other way
    // round. GetDBCharacter and the click path receive whichever key is set.
    this.Index        = index;
    this.CharacterUID = characterUID;
    this.CharacterID  = 0;
    
    SetupComponent();
  }
  
  public void SetNotOwnedCharacterSlot( int index, int characterID )
  {
    this.Index        = index;
    this.CharacterUID = 0L;
    this.CharacterID  = characterID;
    
    SetupComponent();
  }

  /// <summary>
  /// Lighter setup for showing a character by ID alone. Index is 0, the Lv group is forced to
  /// Normal, and only the level and illustration are drawn; the check box and price are left as
  /// they were.
  /// </summary>
  public void SetCharacterSlot( int characterID )
  {
    this.Index        = 0;
    this.CharacterUID = 0L;
    this.CharacterID  = characterID;

    Helper_Linker.ToggleLinkedObject( this, "Lv", "Normal" );
    SetLevel();
    SetIllustImage();
  }

  public void HideLevel()
  {
    Text level = Helper_Linker.GetText( this, "Level_Text" );
    if( null == level )
    {
      return;
    }

    Helper_UI.SetActive( level, false );
  }


  private void SetupComponent()
  {
    SetLevel();
    SetCheckBox();
    SetIllustImage();
    SetToggleLinked();
  }
   
  /// <summary>
  /// Shows the account level rather than a per-character one; a level of 0 or below hides the text
  /// instead.
  /// </summary>
  private void SetLevel()
  {
    Text level = Helper_Linker.GetText( this, "Level_Text" );
    if( null == level )
    {
      return;
    }

    int accLevel = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel();
    bool isActive = 0 < accLevel;
    Helper_UI.SetActive( level, isActive );
    if( false == isActive )
    {
      return;
    }

    Helper_Linker.SetText( this, "Level_Text", accLevel.ToString() );
  }
  
  private void SetCheckBox()
  {
    bool isUser = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUsingCharacter( CharacterUID );
    Helper_Linker.SetActiveLinkedGO( this, "CheckBox", isUser );
  }
  
  private void SetIllustImage()
  {
    // Looks the record up by UID or ID; with no record the previous sprite stays in place.
    GDS_ClientDefine.GDS_Character GDS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter( CharacterUID, CharacterID );
    
    if( null != GDS )
    {
      Sprite _icon = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_CHARACTER_ICON, GDS.LobbyIconName );
      Helper_Linker.SetSprite( this, "Illust_Image", _icon);
    }
  }
  
  private void SetToggleLinked()
  {
    GDS_ClientDefine.GDS_Character GDS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter( CharacterUID, CharacterID );
    if( null == GDS )
    {
      return;
    }

    // Owned: the Lv group shows Max once the account level reaches GameDB's maximum (level 30 of
    // 30, say) and Normal below it.
    if( true == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedCharacter( CharacterUID ) )
    {
      int accLevel = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel();
      int maxLevel = common.util.singleton<common.GameDB>.instance.GetAccountMaxLevel();
      
      if( accLevel >= maxLevel )
      {
        Helper_Linker.ToggleLinkedObject( this, "Lv", "Max" );
      }
      else
      {
        Helper_Linker.ToggleLinkedObject( this, "Lv", "Normal" );
      }
    }
    else
    {
      // Unowned: the Lv group switches to None and the price is shown instead; dual-price
      // characters defer to SetDualPrice.
      Helper_Linker.ToggleLinkedObject( this, "Lv", "None" );

      if( GDE_PriceType.GDE_PT_DualPrice == GDS.PriceType )
      {
        SetDualPrice();
      }
      else
      {
        Sprite _icon = UIUtility.LoadSprite_PriceIcon( GDS.PriceType );
        // The cost text takes the first colour code when IsPurchaseCharacter returns true for this
        // character, and the second otherwise.
        string buyCoinColorCode = ( true == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter( CharacterID ) ) ? "FBE444" : "DB3D3D";
        Color _color = UIUtility.HexToColor( buyCoinColorCode, 1.0f );

        Helper_Linker.SetSprite( this, "CoinIcon_Image", _icon );
        Helper_Linker.SetMoneyColor( this, "BuyCost_Text", _color );
        Helper_Linker.SetMoney_Notation( this, "BuyCost_Text", GDS.Price );
      }
    }
  }

  public void SetDualPrice()
  {
    GDS_ClientDefine.GDS_Character GDS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter( CharacterUID, CharacterID );

    if( null != GDS )
    {
      if( GDE_PriceType.GDE_PT_DualPrice == GDS.PriceType )
      {
        // For dual-price characters GDS.Price is used as the key into GameDB's dual price list
        // rather than as an amount.
        var dualPrice_info = common.util.singleton<common.GameDB>.instance.FindDualPriceList( GDS.Price );

        if( null != dualPrice_info )
        {

          // Icon, colour and amount all come from the entry at DualPriceIndex, and the purchase
          // check uses that entry's own type and price.
          Sprite _icon = UIUtility.LoadSprite_PriceIcon( dualPrice_info[DualPriceIndex].PriceType );
          string buyCoinColorCode = ( true == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseCharacter( dualPrice_info[DualPriceIndex].PriceType, dualPrice_info[DualPriceIndex].Price ) ) ? "FBE444" : "DB3D3D";
          Color _color = UIUtility.HexToColor( buyCoinColorCode, 1.0f );

          Helper_Linker.SetSprite( this, "CoinIcon_Image", _icon );
          Helper_Linker.SetMoneyColor( this, "BuyCost_Text", _color );
          Helper_Linker.SetMoney_Notation( this, "BuyCost_Text", dualPrice_info[DualPriceIndex].Price );
        }
      }
    }
  }

  private void ChangeDualPriceIndex()
  {
    GDS_ClientDefine.GDS_Character GDS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter( CharacterUID, CharacterID );
    if( null != GDS )
    {
      if ( GDE_PriceType.GDE_PT_DualPrice == GDS.PriceType )
      {
        var dualPrice_info = common.util.singleton<common.GameDB>.instance.FindDualPriceList( GDS.Price );

        if ( null != dualPrice_info )
        {
          // The index wraps around: with 3 entries it goes 0→1→2→0, and from the initial -1 it
          // moves to 0. Characters without a dual price list leave it unchanged.
          DualPriceIndex = (DualPriceIndex >= (dualPrice_info.Count - 1)) ? 0 : (DualPriceIndex + 1);
        }
      }
    }
  }


  /////////////////////////////////////////////////////////
  // Callback UI EventHandler
  public void OnBtnClicked_Slot()
  {
    // Owned slots hand Index to the handler. Unowned slots open the purchase UI, but only for a
    // positive CharacterID, so an ID of 0 does nothing.
    bool isOwned = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedCharacter( CharacterUID );
    if( true == isOwned )
    {
      if( null != this.OnBtnClickHandler_Select )
      {
        this.OnBtnClickHandler_Select( this.Index );
      }
    }
    else
    {
      if( 0 < CharacterID )
      {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowCharacterPurchase( CharacterID );
      }
    }    
  }



  /// <summary>
  /// Clones the out-game prefab and keeps the prefab's local scale. It parents the clone without
  /// keeping world position and leaves it inactive, so the caller must activate it.
  /// </summary>
  public static UIComponent_CharacterSlot CreateComponent( Transform parent )
  {
    GameObject go = UIUtility.CreateComponent_OutGame( "UIComponent_CharacterSlot" );
    GameObject instance = GameObject.Instantiate( go );
    instance.transform.localScale = go.transform.localScale;
    instance.transform.localPosition = Vector3.zero;
    instance.transform.SetParent( parent, false );
    instance.SetActive( false );
    
    return instance.GetComponent<UIComponent_CharacterSlot>();
  }
}
