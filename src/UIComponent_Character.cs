/*
 * Shows one lobby character through a render target from LobbyRTMgr, places and turns it, and
 * reacts to taps with a voice line, a speech bubble and a model animation. The expected setup is
 * CreateComponent, which leaves the object inactive, then SetOffice and SetUIData, then
 * SetTransform, then DoAnim_TeleportCharacter to make it appear. DoAnim_TeleportCharacter and
 * Update share IsPlayAnimation and IsDeployCharacter, so a show or hide clip finishes before the
 * active state changes. RenderTargetID gates the render target calls in OnEnable and OnDisable,
 * and CharacterID gates taps.
 */
using UnityEngine;
using common;

/// <summary>
/// Office character drawn through a lobby render target, playing show or hide transitions and a
/// random voiced animation on tap.
/// </summary>
public class UIComponent_Character : MonoBehaviour
{
    /// <summary>
    /// Child transform that SetTransform turns to face left or right; the root transform only
    /// receives the position.
    /// </summary>
    [SerializeField]
    private RectTransform CharRT;

    /// <summary>
    /// Plays the show and hide transition clips, which Update polls until they finish.
    /// </summary>
    [SerializeField]
    private Animation _Animation;

    /// <summary>
    /// Target image handed to LobbyRTMgr so the character's render target has somewhere to draw.
    /// </summary>
    [SerializeField]
    private UnityEngine.UI.RawImage CharacterImage;

    protected int CharacterID;
    /// <summary>
    /// Handle returned by AddRT_LobbyCharacter; any value above 0 means a render target exists.
    /// </summary>
    protected int RenderTargetID;
    /// <summary>
    /// Model found through RenderTargetID; it receives the stand animation on enable and the office
    /// animation on tap.
    /// </summary>
    protected GamePlayerModel CharacterModel;
    /// <summary>
    /// Kept from SetTransform so a later speech bubble faces the same way as the character.
    /// </summary>
    protected common.logic.game.LookDirection CurrentLookDir;

    /// <summary>
    /// Gives the active state to apply once a transition ends, and picks the show or hide clip.
    /// </summary>
    protected bool IsDeployCharacter;
    protected bool IsChangedSlot;
    /// <summary>
    /// Set by DoAnim_TeleportCharacter and cleared by Update once the clip stops, so polling runs
    /// only during a transition.
    /// </summary>
    private bool IsPlayAnimation;

    /// <summary>
    /// Must be set through SetOffice before any tap, because OnBtnClick_Character reads it with no
    /// null check.
    /// </summary>
    private UIComponent_RelatedWorldTour_OfficeMap Office;

    public void SetOffice(UIComponent_RelatedWorldTour_OfficeMap office)
    {
        this.Office = office;
    }

    private void Awake()
    {
    }

    /// <summary>
    /// After a show or hide transition finishes, the object's active state is set to match
    /// IsDeployCharacter.
    /// </summary>
    private void Update()
    {
        if (IsPlayAnimation)
        {
            // Uses the same names as DoAnim_TeleportCharacter, so it checks the clip that was
            // actually started.
            string animation = (IsDeployCharacter == true) ? "Lobby_CharacterChange_Show" : "Lobby_CharacterChange_Hide";

            // The object stays active while the clip plays, so a hide only deactivates after it
            // has finished.
            if (AnimationUtil.IsPlayingAnimation(_Animation, animation) == false)
            {
                Helper_UI.SetActive(this, IsDeployCharacter);
                IsPlayAnimation = false;
            }
        }
    }

    /// <summary>
    /// RenderTargetID stays 0 until SetUIData succeeds, so enabling before that shows nothing.
    /// </summary>
    private void OnEnable()
    {
        if (RenderTargetID > 0)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter(RenderTargetID, true);
            // Each re-enable returns the model to standing, whatever animation it had before.
            CharacterModel.PlayAnim_Stand();
        }
    }

    private void OnDisable()
    {
        if (RenderTargetID > 0 && AbstractGlobalInstance<LobbyRTMgr>.Get() != null)
            AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter(RenderTargetID, false);
    }

    /// <summary>
    /// Without CharacterImage no render target is made and RenderTargetID stays 0, which disables
    /// the render target calls.
    /// </summary>
    public void SetUIData(int characterID)
    {
        // Stored before the image check, so CharacterID is set even when no render target is made.
        this.CharacterID = characterID;

        if (CharacterImage != null)
        {
            RenderTargetID = AbstractGlobalInstance<LobbyRTMgr>.Get().AddRT_LobbyCharacter(CharacterID, CharacterImage);
            // The model lookup depends on the handle just returned, so it must follow
            // AddRT_LobbyCharacter.
            CharacterModel = AbstractGlobalInstance<LobbyRTMgr>.Get().FindRTModel_LobbyCharacter(RenderTargetID);
        }
        else
        {
            common.log.error($"could not make lobby character model, check RawImage component..");
        }
    }

    public void SetTransform(Vector3 characterPos, common.logic.game.LookDirection characterDir)
    {
        CurrentLookDir = characterDir;

        // Position goes on the root and rotation on CharRT, so turning leaves placement unchanged.
        transform.localPosition = characterPos;
        // LEFT flips the character by a 180 degree turn around Y.
        float rotX = (characterDir == common.logic.game.LookDirection.LEFT) ? 180 : 0;
        CharRT.transform.localRotation = Quaternion.Euler(0, rotX, 0);
    }

    private void Clear()
    {
        if (AbstractGlobalInstance<LobbyRTMgr>.Get() != null)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter(RenderTargetID, false);
        }

        // With both IDs at 0, taps are ignored and OnEnable and OnDisable skip the render target
        // manager.
        CharacterID = 0;
        RenderTargetID = 0;
        CharacterModel = null;
    }

    /// <summary>
    /// Maps a table animation set to a model animation; any set not listed, such as None, gives
    /// PlayerAnimID.None.
    /// </summary>
    private GamePlayerModel.PlayerAnimID ConvertAnimSetToAnimID(GDE_AnimationSet animSet)
    {
        switch (animSet)
        {
            case GDE_AnimationSet.GDE_ANISET_Stand:
                return GamePlayerModel.PlayerAnimID.STAND;

            case GDE_AnimationSet.GDE_ANISET_Idle_1:
                return GamePlayerModel.PlayerAnimID.STAND_IDLE;

            case GDE_AnimationSet.GDE_ANISET_Social_Smile:
                return GamePlayerModel.PlayerAnimID.SOCIAL_SMILE;

            case GDE_AnimationSet.GDE_ANISET_Social_Angry:
                return GamePlayerModel.PlayerAnimID.SOCIAL_ANGRY;

            case GDE_AnimationSet.GDE_ANISET_Social_Sad:
                return GamePlayerModel.PlayerAnimID.SOCIAL_SAD;

            // MyTurn has a model animation but no social voice, so with an artist prefix it
            // animates without sound.
            case GDE_AnimationSet.GDE_ANISET_Social_MyTurn:
                return GamePlayerModel.PlayerAnimID.SOCIAL_MYTURN;

            default:
                return GamePlayerModel.PlayerAnimID.None;
        }
    }

    /// <summary>
    /// Only idle and social animations have social voices; anything else gives NONE and plays no
    /// sound.
    /// </summary>
    private PlaySound_Character.SocialVoiceType ConvertAnimSetToSocialVoiceType(GDE_AnimationSet animSet)
    {
        switch (animSet)
        {
            case GDE_AnimationSet.GDE_ANISET_Idle_1:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_IDLE;

            case GDE_AnimationSet.GDE_ANISET_Social_Smile:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_SMILE;

            case GDE_AnimationSet.GDE_ANISET_Social_Angry:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_ANGRY;

            case GDE_AnimationSet.GDE_ANISET_Social_Sad:
                return PlaySound_Character.SocialVoiceType.ARTIST_SOCIAL_SAD;

            default:
                return PlaySound_Character.SocialVoiceType.NONE;
        }
    }

    /// <summary>
    /// A changed slot plays the show or hide animation and Update sets the active state later;
    /// otherwise the state is set now.
    /// </summary>
    public void DoAnim_TeleportCharacter(bool isDeployChar, bool isChagedSlot)
    {
        IsDeployCharacter = isDeployChar;
        IsChangedSlot = isChagedSlot;

        if (IsChangedSlot)
        {
            // Set before the clip starts, so Update starts polling from the next frame.
            IsPlayAnimation = true;

            string animation = (IsDeployCharacter == true) ? "Lobby_CharacterChange_Show" : "Lobby_CharacterChange_Hide";
            // WrapMode.Once lets the clip end, which is what Update waits for before applying the
            // active state.
            AnimationUtil.PlayAnimation(_Animation, animation, WrapMode.Once);
        }
        else
        {
            // With no transition the active state applies at once and Update has nothing to poll.
            Helper_UI.SetActive(this, IsDeployCharacter);
        }
    }

    public void OnBtnClick_Character()
    {
        // Ignores taps while any speech bubble is showing or before a character is set.
        if (Office.IsShowSpeechBubble() == false && CharacterID > 0)
        {
            var tGDCharacter = common.util.singleton<common.GameDB>.instance.FindCharacter(CharacterID);
            if (tGDCharacter != null)
            {
                // A random animation is chosen on each tap, so repeated taps can give different
                // lines.
                var tGDAnimation = common.util.singleton<common.GameDB>.instance.FindCharacterRandomAni(CharacterID);

                if (tGDAnimation != null && tGDAnimation.Animation != GDE_AnimationSet.GDE_ANISET_None)
                {
                    // Stays 0 unless a voice file length is read, which gives the bubble its
                    // minimum duration.
                    float length = 0;
                    string voicePath = string.Empty;
                    string speechStr = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(tGDAnimation.LocalizeKey);

                    // Purchased voice plays the artist file; otherwise an artist prefix picks a
                    // social voice, else the normal voice file.
                    if (AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchasedVoiceFromCharID(CharacterID))
                    {
                        voicePath = tGDAnimation.ArtistVoiceFile;
                        // Length is read from the same path that plays, so the bubble matches the
                        // clip, e.g. a 3.5 second voice keeps it up 3.5 seconds.
                        length = PlaySound_Character.Length(voicePath, true);

                        PlaySound_Character.Play_ArtistVoice(voicePath, false);    // 아티스트 목소리
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(tGDCharacter.ArtistPrefix) == false)
                        {
                            PlaySound_Character.SocialVoiceType eVoiceType = ConvertAnimSetToSocialVoiceType(tGDAnimation.Animation);

                            if (eVoiceType != PlaySound_Character.SocialVoiceType.NONE)
                            {
                                // Social voices leave length at 0, so the bubble uses its 2 second
                                // minimum.
                                PlaySound_Character.Play_SocialVoice(eVoiceType, tGDCharacter.ArtistPrefix);
                            }
                        }
                        else
                        {
                            voicePath = tGDAnimation.VoiceFile;
                            length = PlaySound_Character.Length(voicePath, false);

                            PlaySound_Character.Play_NormalVoice(voicePath, false);
                        }
                    }

                    // Chosen from the animation set whichever voice branch ran, so the model
                    // animates even when no sound plays.
                    GamePlayerModel.PlayerAnimID eAnimType = ConvertAnimSetToAnimID(tGDAnimation.Animation);

                    // The bubble is placed at the character's local position and turned by
                    // CurrentLookDir from SetTransform.
                    Office.ShowSpeechBubble(transform.localPosition, CurrentLookDir, speechStr, length);
                    CharacterModel.PlayAnim_Office(eAnimType);
                }
            }
        }
    }

    public static UIComponent_Character CreateComponent(Transform parent)
    {
        GameObject prefab = UIUtility.CreateComponent_OutGame("UIComponent_Character");
        // The instance is created unparented, then scale and position are copied before it is
        // attached.
        GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;

        gameObject.transform.localScale = prefab.transform.localScale;
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.SetParent(parent, false);
        // Left inactive so OnEnable does not run before SetUIData supplies a render target.
        gameObject.SetActive(false);

        return gameObject.GetComponent<UIComponent_Character>();
    }
}
