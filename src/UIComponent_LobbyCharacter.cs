/*
 * Binds a RawImage to a lobby character render target from LobbyRTMgr and forwards clicks on it.
 * Init registers the target and fetches its model, and OnEnable shows the target again and plays
 * the stand animation. Clear hides the target and zeroes the IDs, so later enables skip it. Clicks
 * report the index given to Init, not the character ID.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class UIComponent_LobbyCharacter : MonoBehaviour 
{
  protected RawImage          Image;
  protected GamePlayerModel   CharacterModel;
  
  private int                 CharacterIndex;
  private int                 RenderTargetID;
  protected CallbackInt       OnEventHandler_CharacterClick;
  
  // properity
  public int CharacterID { get; protected set; }
  
  
  public void Init( int characterID, int chracterIndex )
  {
    this.CharacterID = characterID;
    this.CharacterIndex = chracterIndex;
    this.Image = GetComponent<RawImage>();

    // Without a RawImage nothing is registered and RenderTargetID stays 0, so OnEnable does
    // nothing and clicks are dropped while no model is set.
    if( null != this.Image )
    {
      this.RenderTargetID = AbstractGlobalInstance<LobbyRTMgr>.Get().AddRT_LobbyCharacter( this.CharacterID, this.Image );
      this.CharacterModel = AbstractGlobalInstance<LobbyRTMgr>.Get().FindRTModel_LobbyCharacter( this.RenderTargetID );
    }
    else
    {
      common.log.error("could not make lobby character model, check RawImage component..");
      return;
    }
  }
  
  public void Clear()
  {
    // The manager null check lets Clear run when no LobbyRTMgr exists; the fields are reset either
    // way.
    if( null != AbstractGlobalInstance<LobbyRTMgr>.Get() )
    {
      AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter( RenderTargetID, false );
    }
    
    this.CharacterID      = 0;
    this.CharacterIndex   = 0;
    this.RenderTargetID   = 0;
    this.CharacterModel   = null;
    this.OnEventHandler_CharacterClick = null;
  }
  
  void OnEnable()
  {
    if( 0 < RenderTargetID )
    {
      AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter( RenderTargetID, true );
      this.CharacterModel.PlayAnim_Stand();
    }
  }

  public void SetEventHandler( CallbackInt handler )
  {
    OnEventHandler_CharacterClick = handler;
  }
  
  /////////////////////////////////////////////////////////
  // Callback UI EventHandler
  public void OnBtnClick_Character()
  {
    if( null == this.CharacterModel )
    {
      return;
    }
    
    if( null != OnEventHandler_CharacterClick )
    {
      OnEventHandler_CharacterClick( CharacterIndex );
    }
  }
  /////////////////////////////////////////////////////////
}
