/*
 * Renders one character model into a texture shown by a UI RawImage. CreateInstance makes the host
 * object and places it at x = 10000. OpenCharacterInformationWindow builds the model, an
 * orthographic camera limited to the UICharacter layer and a 512×512 render texture beneath the
 * host, then assigns that texture to the image. Only one such view can exist at a time, and
 * CloseCharacterInformationWindow must run before another can open; it releases the texture and
 * destroys the model and its holder.
 */
using common.logic;
using UnityEngine;
using SMPreset;

using common.util;
using common.logic.game;
using UnityEngine.UI;
using common.GDE;

using common;
using GameMessage;
using GameMessage.Private;

public class GameRTMgr : AbstractGlobalInstance<GameRTMgr>
{
    /// <summary>
    /// Everything that one open view owns, kept together so that closing can release and destroy
    /// all of it.
    /// </summary>
    private class RT_CharacterInformation
    {
        public Camera Cam;
        public GameObject Go;
        public RenderTexture Rt;
        public GamePlayerModel Model;
    }
    
    #region Variable

    RT_CharacterInformation RTCharacterInformation;

    #endregion

    #region Public 
    public static void CreateInstance()
    {
        GameObject go = new GameObject("__RT_GAME_MANAGER");
        go.AddComponent<GameRTMgr>();
        go.transform.position = new Vector3(10000f, 0f, 0f);
    }

    public void OpenCharacterInformationWindow(RawImage image, int characterID)
    {
        // A second open while a view is still showing is logged and ignored.
        if (RTCharacterInformation != null)
        {
            common.log.error("LobbyRTMgr.OpenCharacterPurchaseWindow() ==> not closed !! Check");
            return;
        }

        // An unknown character id returns before anything is created.
        var spell_char = GameDB.instance.FindCharacter(characterID);
        if (spell_char == null)
            return;

        RTCharacterInformation = new RT_CharacterInformation();
        RTCharacterInformation.Go = new GameObject(string.Format("RT (Character Information) - {0}", characterID));
        // The position is set before SetParent(…, false), so it becomes local to this manager,
        // which puts the holder 2400 units along z from the host, i.e. world (10000, 0, 2400).
        RTCharacterInformation.Go.transform.localPosition = new Vector3(0f, 0f, 2400f);
        RTCharacterInformation.Go.transform.localScale = Vector3.one;
        RTCharacterInformation.Go.transform.SetParent(this.transform, false);
        RTCharacterInformation.Model = GamePlayerModel.CreateGamePlayerModel_ForUI(GDE_TeamColor.GDE_TC_Red, spell_char.ModelName, RTCharacterInformation.Go.transform, false) as GamePlayerModel;
        RTCharacterInformation.Model.transform.localScale = new Vector3(1f, 1f, 1f);
        RTCharacterInformation.Model.transform.localPosition = new Vector3(0f, 0.1f, 0f);
        
        GameObject camObj = new GameObject("RT Cam");
        // The camera sits 0.7 up and 10 back from the holder, looking along +z at the model, which
        // is placed 0.1 up.
        camObj.transform.localPosition = new Vector3(0, 0.7f, -10);
        camObj.transform.localRotation = Quaternion.identity;
        camObj.transform.SetParent(RTCharacterInformation.Go.transform, false);

        // The culling mask set below restricts this camera to objects on the same UICharacter
        // layer.
        camObj.layer = LayerMask.NameToLayer("UICharacter");

        RTCharacterInformation.Cam = camObj.AddComponent<Camera>();
        RTCharacterInformation.Cam.clearFlags = CameraClearFlags.SolidColor;
        RTCharacterInformation.Cam.orthographic = true;
        // orthographicSize is half the visible height, so 1 shows 2 world units from top to
        // bottom.
        RTCharacterInformation.Cam.orthographicSize = 1f;
        // Depth 50 makes this camera render after any camera with a lower depth.
        RTCharacterInformation.Cam.depth = 50;
        RTCharacterInformation.Cam.cullingMask = LayerMask.GetMask("UICharacter");

        RectTransform trans = image.GetComponent<RectTransform>();
        
        // A 512×512 ARGB32 texture with a 16-bit depth buffer; it is kept in Rt so that
        // CloseCharacterInformationWindow can release it.
        RTCharacterInformation.Cam.targetTexture = RTCharacterInformation.Rt = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32);
        image.texture = RTCharacterInformation.Rt;
    }

    public void CloseCharacterInformationWindow()
    {
        if (RTCharacterInformation == null)
        {
            return;
        }

        // Release frees the texture's GPU memory; the model and holder are destroyed with the
        // camera beneath them, and the slot is cleared so a new view can open.
        RTCharacterInformation.Rt.Release();
        Destroy(RTCharacterInformation.Model.gameObject);
        Destroy(RTCharacterInformation.Go);
        RTCharacterInformation = null;
    }
    #endregion
}
