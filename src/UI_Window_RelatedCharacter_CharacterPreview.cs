/*
 * Previews a single character. SetWindowData stores the ID, fills the comment text and voice
 * widgets through the UILinker, and asks LobbyRTMgr to render the character into CharacterImage.
 * The voice section depends on three things: whether the player owns the character, whether its
 * catalog entry has an ArtistPrefix, and whether its voice has been bought. The emotion buttons
 * forward animation requests to LobbyRTMgr. Closing tells LobbyRTMgr to close the preview render
 * before the base close runs.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneRa.Window;
using Network.Web.Client;
using common.dto.web;
using RenneRa.Client.Gameflow.Context;
using Singleton.Data;

public class UI_Window_RelatedCharacter_CharacterPreview : UI_Window_RelatedCharacter 
{
    [SerializeField] private RawImage CharacterImage = null;
    /// <summary>
    /// Resolved in InitWindow from a UILinker on the same GameObject; every widget lookup in
    /// SetupComponent goes through it by name.
    /// </summary>
    protected                UILinker Linker = null;
    protected                int CharacterID = 0;

    public UI_Window_RelatedCharacter_CharacterPreview()
        : base(WindowID.RELATED_CHARACTER_WINDOW_CHARACTER_PREVIEW)
    {
    }

    /// <summary>
    /// LinkAllComponent must run before SetupComponent so the named lookups resolve.
    /// </summary>
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    /// <summary>
    /// Only the text and voice widgets are refreshed here; the rendered character is not reopened.
    /// </summary>
    public override void ReceiveServerData()
    {
        if( true == IsShown )
        {
            SetupComponent();
        }
    }

    /// <summary>
    /// SetupComponent fills the widgets and SetCharacter starts the render, both using the ID
    /// stored here.
    /// </summary>
    public void SetWindowData( int characteID ) 
    {
        this.CharacterID = characteID;
        SetupComponent();
        SetCharacter();
    }

    /// <summary>
    /// Voice states: owned with voice bought shows the Active icon and hides the price; owned with
    /// voice not bought shows the Deactive icon plus price and coin; not owned shows the Deactive
    /// icon with the price hidden. When ArtistPrefix is empty, the voice icon is hidden in every
    /// case.
    /// </summary>
    private void SetupComponent()
    {
        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        if (null != status)
        {
            GDS_ClientDefine.GDS_Character script = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetDBCharacter(0, this.CharacterID);
            if( null != script )
            {
                // 멘트
                string name = UIUtility.GetCharacter_Ment_LK( script.Name );
                Helper_Linker.SetText(Linker, "Ment_Text", name);

                if( true == status.IsOwnedCharacterFromCharID( this.CharacterID ) )
                {
                    // 보이스 분리
                    if( script.ArtistPrefix != string.Empty )
                    {
                        Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Icon", true );
                        if( true == status.IsPurchasedVoiceFromCharID( this.CharacterID ) )
                        {
                            Helper_Linker.ToggleLinkedObject(Linker, "Icon", "Active");
                            Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Content", false );
                        }
                        else
                        {
                            Helper_Linker.ToggleLinkedObject(Linker, "Icon", "Deactive");
                            Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Content", true );

                            // The coin sprite name is chosen by the voice price type and loaded
                            // from the common out-game UI atlas.
                            string idname = UIUtility.GetPrice_CoinIcon_Lobby( script.VoicePriceType );
                            Sprite spr = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OUTGAME_COMMON, idname);
                            Helper_Linker.SetSprite( Linker, "Coin_Icon", spr );

                            Helper_Linker.SetMoney(Linker, "Cost_Money", script.VoicePrice);
                        }
                    }
                    else
                    {
                        Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Icon", false );
                        Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Content", false );
                    }
                }
                else
                {
                    if( script.ArtistPrefix != string.Empty )
                    {
                        Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Icon", true );
                        Helper_Linker.ToggleLinkedObject( Linker, "Icon", "Deactive" );
                    }
                    else 
                    {
                        Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Icon", false );    
                    }

                    Helper_Linker.SetActiveLinkedGO( Linker, "Voice_Content", false );
                }
            }
        }
    }

    /// <summary>
    /// Skipped when CharacterImage is not assigned in the inspector.
    /// </summary>
    private void SetCharacter()
    {
        if (null != this.CharacterImage)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().OpenCharacterPreviewWindow(this.CharacterImage, this.CharacterID);
        }
    }

    /// <summary>
    /// The preview render is closed before the base close runs.
    /// </summary>
    public override void OnBtnClick_Close()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().CloseCharacterPreviewWindow();
        base.OnBtnClick_Close();  
    }

    /// <summary>
    /// Both voice buttons pass the stored ID to LobbyUI, which opens the matching window.
    /// </summary>
    public void OnBtnClick_VoicePurchase()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowVoicePurchase(this.CharacterID);
    }

    public void OnBtnClick_VoiceLookInfo()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedCharacterUI_ShowVoiceLookInfo(this.CharacterID);
    }

    /// <summary>
    /// The four emotion buttons play the given emotion on the character that LobbyRTMgr is
    /// currently rendering in the preview.
    /// </summary>
    public void OnBtnClick_PlayAni_Angry()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().PlayAni_CharacterPreviewWindow(LobbyRTMgr.LobbyCharacterAnimDef.EMOTION_ANGRY);
    }

    public void OnBtnClick_PlayAni_Smile()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().PlayAni_CharacterPreviewWindow(LobbyRTMgr.LobbyCharacterAnimDef.EMOTION_SMILE);
    }

    public void OnBtnClick_PlayAni_Idle()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().PlayAni_CharacterPreviewWindow(LobbyRTMgr.LobbyCharacterAnimDef.EMOTION_IDLE);
    }

    public void OnBtnClick_PlayAni_Sad()
    {
        AbstractGlobalInstance<LobbyRTMgr>.Get().PlayAni_CharacterPreviewWindow(LobbyRTMgr.LobbyCharacterAnimDef.EMOTION_SAD);
    }
}
