/*
 * Shows a 3D preview of one dice through a separate renderer object that draws into the window's
 * RawImage, and uses the dice's localized name as the title. Awake creates the renderer once. Init
 * points it at a dice from the game database, Replay plays that dice again, and HideWindow hides
 * and deactivates the renderer.
 */
using GDS_ClientDefine;
using common;
using common.util;
using RenneRa.Window;
using UnityEngine;
using UnityEngine.UI;
using Singleton.Data;

public class UI_Window_RelatedCharacter_DicePreview : UI_Window_RelatedCharacter
{
    public Text titleText = null;
    public RawImage rImage = null;

    public GameObject renderPrefab = null;
    private UIComponent_PopUp_DicePreview_Renderer _previewRenderer = null;

    private int _diceID = 0;

    public UI_Window_RelatedCharacter_DicePreview()
        : base(WindowID.RELATED_CHARACTER_WINDOW_DICE_PREVIEW)
    {
    }

    /// <summary>
    /// The renderer is created once and kept inactive until Init. It is parented under the out-game
    /// window manager rather than this window, and it is given rImage as its output.
    /// </summary>
    private void Awake()
    {
        if (null == _previewRenderer)
        {
            GameObject _renderGo = Instantiate<GameObject>(renderPrefab);
            if (null != _renderGo)
            {
                Vector3 _vec = Vector3.zero;
                _vec.x = -200.0f;
                _renderGo.transform.localPosition = _vec;
                _renderGo.transform.localScale = Vector3.one;
                _renderGo.transform.SetParent(WindowOutGameManager.Get().transform);

                _previewRenderer = _renderGo.GetComponent<UIComponent_PopUp_DicePreview_Renderer>();
                _previewRenderer.SetTexture(rImage);

                _renderGo.SetActive(false);
            }
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        if (null != _previewRenderer)
        {
            _previewRenderer.HideDice();
            Helper_UI.SetActive(_previewRenderer.gameObject, false);
        }

        base.HideWindow(isAnimation);
    }

    public void Init(int _dice_id)
    {
        // An unknown ID leaves the title, the renderer and the stored _diceID untouched.
        GDS_Dice data = GameDB.instance.FindDice(_dice_id);
        if (null != data)
        {
            _diceID = _dice_id;

            if (null != titleText)
            {
                titleText.text = SingletonData<Localization>.Instance.GetLocalizeStr("DICE_NAME_" + data.Name);
            }

            if (null != _previewRenderer)
            {
                Helper_UI.SetActive(_previewRenderer.gameObject, true);
                _previewRenderer.Init(data.ModelName, data.ID);
            }
        }
    }

    public void OnBtnClick_Replay()
    {
        if (null != _previewRenderer)
        {
            // Replays the dice from the last Init call that found its ID in GameDB.
            _previewRenderer.PlayDice(_diceID);
        }
    }

    public void OnBtnClick_Confirm()
    {
        HideWindow(true);
    }
}
