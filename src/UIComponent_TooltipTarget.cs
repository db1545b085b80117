/*
 * Shows a tooltip when its object is pressed. On each press it gathers its TooltipDataBase, its
 * RectTransform and the UI canvas of the current scene. It then creates the tooltip view if none
 * exists yet, fills and shows it, and places it beside this target. The view is static, so all
 * targets share one tooltip object, and the static HideTooltip hides it from anywhere. Positioning
 * briefly moves the target under the canvas so that both rects are measured in the same space.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(TooltipDataBase))]
public class UIComponent_TooltipTarget : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Created from the prefab for whichever target is pressed first. A later target whose data has
    /// another tooltip type fails InitData and shows nothing.
    /// </summary>
    static TooltipUIBase _tooltipUI;
    TooltipDataBase _tooltipData;
    Canvas _uiCanvas;
    RectTransform _targetRectTrans;
    /// <summary>
    /// Filled from the canvas size on the first press and then kept for this target.
    /// </summary>
    Vector2 _defaultViewSize;

    public bool isUseTooltip = true;
    public Vector2 offset;
    public bool isPointerUp_Hide = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isUseTooltip)
        {
            return;
        }

        InitValue();

        if (null != _tooltipData)
        {
            ShowTooltip();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isPointerUp_Hide)
        {
            HideTooltip();
        }
    }

    void ShowTooltip()
    {
        CreateTooltipUI();

        if (null != _tooltipUI)
        {
            if (_tooltipUI.InitData(_tooltipData))
            {
                _tooltipUI.Show();
            }

            // Reparenting with the default worldPositionStays keeps the target in place on screen
            // while its anchoredPosition is read in canvas space; the original parent and sibling
            // index are restored afterwards. This runs even if InitData failed.
            Transform parent = this.gameObject.transform.parent;
            int siblingIndex = this.gameObject.transform.GetSiblingIndex();
            this.gameObject.transform.SetParent(_uiCanvas.transform);

            SetTooltipPosition();

            this.gameObject.transform.SetParent(parent);
            this.gameObject.transform.SetSiblingIndex(siblingIndex);
        }
    }

    void SetTooltipPosition()
    {
        // 위치 정렬 알고리즘
        if (null != _targetRectTrans && null != _tooltipUI)
        {
            // Y values are treated as negative going down. Example with view 1280x720, tooltip
            // 300x100, target at (1100, -200) sized 80x40 and offset (10, 10): the x test gives
            // 1100+300+10=1410, which exceeds 1280, so x becomes 1280-300-10=970. The y test gives
            // 200+100+10+40=350, which fits in 720, so y becomes -200-(40+10)=-250, just below the
            // target.
            _tooltipUI.rectTransform.anchoredPosition = _targetRectTrans.anchoredPosition;

            Vector2 tooltipPos = _tooltipUI.rectTransform.anchoredPosition;
            Vector2 tooltipSize = _tooltipUI.rectTransform.sizeDelta;
            Vector2 targetSize = _targetRectTrans.sizeDelta;

            // 타겟 위치에서 툴팁 크기를 고려한 임시 위치 구하기.
            Vector2 tempPosition = Vector2.zero;
            tempPosition.x = tooltipPos.x + tooltipSize.x + offset.x;
            tempPosition.y = Mathf.Abs(tooltipPos.y) + tooltipSize.y + offset.y + targetSize.y;

            // 임시 위치에서 버퍼 영역 구하기.
            Vector2 bufferRange = Vector2.zero;
            if (_defaultViewSize.x < tempPosition.x)
            {
                bufferRange.x = tempPosition.x - _defaultViewSize.x;
            }
            if (_defaultViewSize.y < tempPosition.y)
            {
                bufferRange.y = tempPosition.y - _defaultViewSize.y;
            }

            if (0 < bufferRange.x)
            {
                // 왼쪽으로
                tooltipPos.x = _defaultViewSize.x - tooltipSize.x - offset.x;
            }
            else
            {
                tooltipPos.x += offset.x;
            }

            if (0 < bufferRange.y)
            {
                // 위쪽으로
                tooltipPos.y = -(_defaultViewSize.y - tooltipSize.y - targetSize.y - offset.y);
            }
            else
            {
                tooltipPos.y += (targetSize.y + offset.y) * -1;
            }

            _tooltipUI.rectTransform.anchoredPosition = tooltipPos;
        }
    }

    void CreateTooltipUI()
    {
        if (null == _tooltipUI)
        {
            // An unmapped type gives no prefab name, so nothing is created and ShowTooltip does
            // nothing.
            string prefabName = GetTooltipPrefabName(_tooltipData.tooltipType);
            if (!string.IsNullOrEmpty(prefabName))
            {
                GameObject origUIGO = UIUtility.CreateComponent_Common(prefabName);
                GameObject tooltipUIGo = Instantiate(origUIGO);

                tooltipUIGo.transform.SetParent(_uiCanvas.transform);
                tooltipUIGo.transform.localScale = Vector3.one;

                _tooltipUI = tooltipUIGo.GetComponent<TooltipUIBase>();
            }
        }
    }

    void InitValue()
    {
        if (null == _tooltipData)
        {
            _tooltipData = GetComponent<TooltipDataBase>();
        }

        if (null == _targetRectTrans)
        {
            _targetRectTrans = this.GetComponent<RectTransform>();
        }

        // Read again on every press, since the scene may have changed between lobby and in-game.
        _uiCanvas = Singleton.Data.SingletonData<SceneSharedData>.Instance.IsLobbyScene
                    ? AbstractGlobalInstance<WindowOutGameManager>.Get().UICanvas
                    : AbstractGlobalInstance<WindowInGameManager>.Get().UICanvas;
        if (null != _uiCanvas)
        {
            RectTransform canvasRect = _uiCanvas.GetComponent<RectTransform>();

            if (_defaultViewSize.x <= 0)
            {
                _defaultViewSize.x = canvasRect.sizeDelta.x;
            }

            if (_defaultViewSize.y <= 0)
            {
                _defaultViewSize.y = canvasRect.sizeDelta.y;
            }
        }
    }

    public static void HideTooltip()
    {
        if (null != _tooltipUI && _tooltipUI.isActive)
        {
            _tooltipUI.Hide();
        }
    }

    string GetTooltipPrefabName(DefineTooltip.TooltipType _type)
    {
        switch (_type)
        {
            case DefineTooltip.TooltipType.Description:
                return "UIComponent_TooltipUI_Desc";
        }

        return null;
    }
}
