/*
 * Draws one die in a scrolling list and handles its click. Init picks the owned or buyable branch,
 * stores the die's identity and calls SetupComponent. SetupComponent reads the lobby status to
 * draw the level, icon, level badge or price, and check box. For a dual-price die, a coroutine
 * calls SetDualPrice every 3 seconds to show the next currency. Clear resets the identity and
 * handler so a pooled slot can be reused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Singleton.Data;
using common.def;

/// <summary>
/// List slot for one die; owned dice are keyed by DiceUID, buyable ones by DiceID.
/// </summary>
[AddComponentMenu("RenneRa/UIComponent/DiceSlot")]
public class UIComponent_DiceSlot : ScrollListItem 
{
  protected int                    Index;
  protected int                    DiceID;
  protected long                   DiceUID;
  /// <summary>
  /// Starts at the int default 0, so with two entries the first draw shows entry 1, then 0, 1 and
  /// so on. Clear leaves it alone, so a reused slot carries on from the entry it last showed.
  /// </summary>
  protected int                    DualPriceIndex;
  /// <summary>
  /// Kept so a later SetupComponent can stop the running price cycle before starting another.
  /// </summary>
  protected Coroutine              _Coroutine;
  protected System.Collections.IEnumerator _IEnumerator;
  protected CallbackInt            OnBtnClickHandler_Select;


  /// <summary>
  /// Only the first handler sticks until Clear nulls it.
  /// </summary>
  private void SetButtonHandler( CallbackInt handler )
  {
    if( null == this.OnBtnClickHandler_Select )
    {
      this.OnBtnClickHandler_Select = handler;
    }
  }
  
  private void SetSelectedSlot()
  {
    SwitchGameObject( "Select_Glow", true );
  }
  
  private void ClearSelectedSlot()
  {
    SwitchGameObject( "Select_Glow", false );
  }
  
  /// <summary>
  /// Neither DualPriceIndex nor a running price coroutine is reset here.
  /// </summary>
  public override void Clear()
  {
    base.Clear();

    this.Index   = -1;
    this.DiceID  = 0;
    this.DiceUID = 0L;
    this.OnBtnClickHandler_Select = null;
  }
  
  /// <summary>
  /// Owned slots show the new mark and glow as passed, while buyable slots always hide both. The
  /// handler is set last and only takes if Clear has nulled the previous one.
  /// </summary>
  public void Init( int index, long diceUID, int diceID, bool isOwned, bool isSelect, bool isNewMark, CallbackInt handler )
  {
    if( true == isOwned )
    {
      SetOwnedDiceSlot( index, diceUID );
      Helper_Linker.SetActiveLinkedGO( this, "NewPont"     , isNewMark );
      Helper_Linker.SetActiveLinkedGO( this, "Select_Glow" , isSelect ); 
    }
    else
    {
      SetNotOwnedDiceSlot( index, diceID );
      Helper_Linker.SetActiveLinkedGO( this, "NewPont"     , false );
      Helper_Linker.SetActiveLinkedGO( this, "Select_Glow" , false ); 
    }
    
    SetButtonHandler( handler );
  }
  
  /// <summary>
  /// The identity fields must be set before SetupComponent, which reads DiceUID and DiceID for
  /// every lookup.
  /// </summary>
  private void SetOwnedDiceSlot( int index, long diceUID )
  {
    this.DiceID  = 0;
    this.DiceUID = diceUID;
    this.Index   = index;
    
    SetupComponent();
  }
  
  private void SetNotOwnedDiceSlot( int index, int diceID )
  {
    this.DiceUID = 0L;
    this.DiceID  = diceID;
    this.Index   = index;
    
    SetupComponent();
  }
  
  private void SetupComponent()
  {
    ClientLobbyStatus LOBBYSTATUS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
    // Without a lobby status nothing is drawn, and the slot keeps whatever it showed before.
    if( null == LOBBYSTATUS )
    {
      return;
    }
    
    // One of the two keys is always 0, depending on whether the slot is owned or buyable.
    GDS_ClientDefine.GDS_Dice GDS = LOBBYSTATUS.GetDBDice( DiceUID, DiceID );
    if( null == GDS )
    {
      common.log.error( "UIComponent_DiceSlot.SetupComponent() ==> Not Found Dice..." );
      return;
    }
    
    // The level is looked up by DiceUID, so buyable slots show the level for UID 0.
    int level = LOBBYSTATUS.GetDiceLevel( DiceUID );
    Helper_Linker.SetText( this, "Level_Text", level.ToString() );

    Sprite _icon = ResourceMgr.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_DICE_ICON, GDS.IconName );
    Helper_Linker.SetSprite( this, "Illust_Image", _icon );

    // Ownership is judged by DiceUID, so a buyable slot (UID 0) always takes the price branch.
    if( true == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedDice( DiceUID ) )
    {
      // A level at or above the die's UpgradeMax shows the Max badge, for example level 10 with
      // UpgradeMax 10.
      if( level >= GDS.UpgradeMax )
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
      Helper_Linker.ToggleLinkedObject( this, "Lv", "None" );

      if( GDE_PriceType.GDE_PT_DualPrice == GDS.PriceType )
      {
        // Draws the next price at once, then restarts the 3 second cycle; the old coroutine is
        // stopped first so a reused slot never runs two cycles.
        SetDualPrice();

        if( null != _Coroutine )
        {
          StopCoroutine( _Coroutine );
        }

        _IEnumerator = DualPriceChange();
        _Coroutine = StartCoroutine( _IEnumerator );
      }
      else
      {
        // A single price slot must not keep cycling a dual price left from earlier use.
        if( null != _Coroutine )
        {
          StopCoroutine( _Coroutine );
        }

        Sprite _priceIcon = UIUtility.LoadSprite_PriceIcon( GDS.PriceType );
        // Gold when IsPurchaseDice allows buying this DiceID, red otherwise.
        string buyCoinColorCode = ( true == LOBBYSTATUS.IsPurchaseDice( DiceID ) ) ? "FBE444" : "DB3D3D";
        Color _color = UIUtility.HexToColor( buyCoinColorCode, 1.0f );


        Helper_Linker.SetSprite( this, "CoinIcon_Image", _priceIcon );
        Helper_Linker.SetMoneyColor( this, "BuyCost_Text", _color );
        Helper_Linker.SetMoney_Notation( this, "BuyCost_Text", GDS.Price );
      }
    }
    
    // Drawn for both owned and buyable slots, after the badge and price.
    bool isUsing = LOBBYSTATUS.IsUsingDice( DiceUID );
    Helper_Linker.SetActiveLinkedGO( this, "CheckBox", isUsing );
  }

  private void SetDualPrice()
  {
    
    GDS_ClientDefine.GDS_Dice GDS = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBDice( DiceUID, DiceID );
    
    if ( null != GDS )
    {
      if ( GDE_PriceType.GDE_PT_DualPrice == GDS.PriceType )
      {
        var dualPrice_info = common.util.singleton<common.GameDB>.instance.FindDualPriceList( GDS.Price );
        
        if ( null != dualPrice_info )
        {
          // Advances before drawing, so every call, including the first, moves to the next entry,
          // wrapping at the end of the list.
          DualPriceIndex = DualPriceIndex >= (dualPrice_info.Count - 1) ? 0 : DualPriceIndex + 1;

          Sprite _icon = UIUtility.LoadSprite_PriceIcon( dualPrice_info[DualPriceIndex].PriceType );
          string buyCoinColorCode = ( true == AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchaseDice( dualPrice_info[DualPriceIndex].PriceType, dualPrice_info[DualPriceIndex].Price ) ) ? "FBE444" : "DB3D3D";
          Color _color = UIUtility.HexToColor( buyCoinColorCode, 1.0f );

          Helper_Linker.SetSprite( this, "CoinIcon_Image", _icon );
          Helper_Linker.SetMoneyColor( this, "BuyCost_Text", _color );
          Helper_Linker.SetMoney_Notation( this, "BuyCost_Text", dualPrice_info[DualPriceIndex].Price );
        }
      }
    }
  }

  /// <summary>
  /// Runs until stopped or the object is disabled, swapping the shown currency every 3 seconds.
  /// </summary>
  private IEnumerator DualPriceChange()
  {
    // One wait object is reused for every loop instead of allocating one each cycle.
    WaitForSeconds delay = new WaitForSeconds( 3.0f );

    while ( true )
    {
      // Waits before the first swap because SetupComponent has already drawn a price.
      yield return delay;
      SetDualPrice();
    }
  }

  /////////////////////////////////////////////////////////
  // Callback UI EventHandler
  public void OnBtnClicked_Slot()
  {
    // Owned slots report their list index to the select handler. Buyable slots open the die
    // purchase view, but only for a positive DiceID, since 0 means the slot was cleared or never
    // set.
    bool isOwned = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsOwnedDice( DiceUID );
    if( true == isOwned )
    {
      if( null != this.OnBtnClickHandler_Select )
      {
        this.OnBtnClickHandler_Select( this.Index );
      }
    }
    else
    {
      if( 0 < DiceID )
      {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowDicePurchase( DiceID );
      }
    }    
  }
}
