/*
 * Office character spot. SetCharacterDeploy positions it, turns the model, renders the character
 * into a RawImage through the lobby render-target manager, marks a character in use as CEO, and
 * switches State to Deploy. SetEmptyCharacter shows a turned silhouette and switches State to
 * Empty. OnEnable and OnDisable show or hide the render target while one exists. The buttons open
 * the deploy window for this spot or clear its character.
 */
using Protocols.GameData;
using RenneRa;
using RenneRa.Window;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedWorldTour_CharacterDeploy : UILinker
{
    [SerializeField]
    RawImage    CharacterImage;

    [SerializeField]
    RectTransform CharacterRT;
    [SerializeField]
    RectTransform SilhouetteRT;

    /// <summary>
    /// Index is the spot's position, passed to the deploy window and to the office deployment
    /// update. RenderTargetID 0 means no render target.
    /// </summary>
    protected int Index;
    protected int OfficeID;
    protected int CharacterID;
    protected int RenderTargetID = 0;

    protected GamePlayerModel                   CharacterModel;
    protected common.logic.game.LookDirection   CurrentLookDir;

    #region Constructor

    #endregion // Constructor

    #region Methods
    private void Awake()
    {
        LinkAllComponent();
    }

    void OnEnable()
    {
        // When a target exists, showing the spot shows the character image again and restarts the
        // stand animation on the model found when the target was made.
        if (RenderTargetID > 0)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter(RenderTargetID, true);
            CharacterModel.PlayAnim_Stand();
        }
    }

    void OnDisable()
    {
        // The manager is checked too, because this can run after the global manager is already
        // gone.
        if (RenderTargetID > 0 && AbstractGlobalInstance<LobbyRTMgr>.Get() != null)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().ShowRT_LobbyCharacter(RenderTargetID, false);
        }
    }

    public void SetCharacterDeploy(int index, int officeID, int characterID, Vector3 characterPos, common.logic.game.LookDirection characterDir)
    {
        Index = index;
        OfficeID = officeID;
        CharacterID = characterID;
        CurrentLookDir = characterDir;

        transform.localPosition = characterPos;

        // Character model look direction
        float look_dir = characterDir == common.logic.game.LookDirection.RIGHT ? 180 : 0;
        // RIGHT turns the model 180 degrees around Y, and any other direction leaves it at 0.
        CharacterRT.transform.localRotation = Quaternion.Euler(0, look_dir, 0);

        // make character rendering Image
        if(CharacterImage != null)
        {
            // Each call adds a new render target; Clear removes the previous one.
            RenderTargetID = AbstractGlobalInstance<LobbyRTMgr>.Get().AddRT_LobbyCharacter(CharacterID, CharacterImage);
            // Keeps the model behind this render target so OnEnable can replay its stand
            // animation.
            CharacterModel = AbstractGlobalInstance<LobbyRTMgr>.Get().FindRTModel_LobbyCharacter(RenderTargetID);
        }
        else
        {
            // Without a RawImage, no target is created and RenderTargetID and CharacterModel keep
            // their previous values.
            common.log.error("could not make lobby character model, check RawImage component..");
        }

        bool is_ceo = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsUsingCharacterFromCharID(CharacterID);

        // The CEO mark shows when the lobby status reports this character ID as the one in use.
        Helper_Linker.SetActiveLinkedGO(this, "CeoMark", is_ceo);
        Helper_Linker.ToggleLinkedObject(this, "State", "Deploy");
    }

    /// <summary>
    /// Leaves CharacterID and any existing render target untouched; Clear is what resets those.
    /// </summary>
    public void SetEmptyCharacter(int index, int officeID, Vector3 characterPos, common.logic.game.LookDirection characterDir)
    {
        Index = index;
        OfficeID = officeID;
    
        transform.localPosition = characterPos;

        // Character model look direction
        float look_dir = characterDir == common.logic.game.LookDirection.RIGHT ? 180 : 0;
        SilhouetteRT.transform.localRotation = Quaternion.Euler(0, look_dir, 0);

        Helper_Linker.ToggleLinkedObject(this, "State", "Empty");
    }

    /// <summary>
    /// Removes the render target and resets the IDs to 0, so OnEnable and OnDisable ignore this spot
    /// afterwards.
    /// </summary>
    public void Clear()
    {
        if (RenderTargetID > 0 && AbstractGlobalInstance<LobbyRTMgr>.Get() != null)
        {
            AbstractGlobalInstance<LobbyRTMgr>.Get().RemoveRT_LobbyCharacter(RenderTargetID);
        }

        Index = 0;
        OfficeID = 0;
        CharacterID = 0;
        RenderTargetID = 0;

        CharacterModel = null;
    }
    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Deploy()
    {
        AbstractGlobalInstance<LobbyUI>.Get().RelatedWorldTour_ShowCharacterDeploy(OfficeID, Index);
    }

    public void OnBtnClikc_Clear()
    {
        // Writes -1 as the character ID for this Index, then passes the office edit window ID to
        // ReceiveUIServerData.
        CharacterID = -1;
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.RenewalOfficeDeployCharID(Index, CharacterID);
        AbstractGlobalInstance<LobbyManager>.Get().ReceiveUIServerData(WindowID.RELATED_WORLDTOUR_OFFICE_EDIT);
    }

    public static UIComponent_RelatedWorldTour_CharacterDeploy CreateComponent(Transform parent)
    {
        GameObject createObject = UIUtility.CreateComponent_OutGame("UIComponent_RelatedWorldTour_CharacterDeploy");

        GameObject comp = GameObject.Instantiate(createObject);
        comp.transform.localScale = createObject.transform.localScale;
        comp.transform.localPosition = Vector3.zero;
        comp.transform.SetParent(parent, false);
        // Created inactive, so OnEnable first runs when a caller activates it.
        comp.SetActive(false);

        return comp.GetComponent<UIComponent_RelatedWorldTour_CharacterDeploy>();
    }
    #endregion // Public Method
}
