/*
 * Lays out an icon and a label inside one RectTransform. Init stores which side the icon goes on,
 * shows or hides the icon and sets the text, then waits one frame in a coroutine before Align
 * places the two children using the text's preferred width.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIComponent_Align_IconText : MonoBehaviour
{
    public Image iconImage;
    public Text iconText;

    private RectTransform _rectTrans;
    /// <summary>
    /// Set by Init and read by Align one frame later.
    /// </summary>
    private bool _isRight;

    public float Height { get { return _rectTrans.sizeDelta.y; } }

    public void Init(string _text, bool _is_active_icon, bool _is_right)
    {
        if (null == _rectTrans)
            _rectTrans = GetComponent<RectTransform>();

        _isRight = _is_right;

        // 아이템 아이콘 on/off
        Helper_UI.SetActive(iconImage, _is_active_icon);

        // 텍스트
        if (null != iconText)
            iconText.text = _text;

        // 수동 정렬
        if (gameObject.activeInHierarchy)
            StartCoroutine(OnProcess_Delay());
    }

    /// <summary>
    /// Runs only if Init found the object active in the hierarchy, since Unity cannot start
    /// coroutines on inactive objects.
    /// </summary>
    IEnumerator OnProcess_Delay()
    {
        // 수동정렬...(.......)
        yield return null;
        Align();
    }

    void Align()
    {
        if (null == iconImage || null == iconText)
            return;

        if(_isRight)
        {
            Vector2 anchorPos_icon = iconImage.rectTransform.anchoredPosition;
            // The icon sits left of the text by the text width plus 30. For example, a 120-wide
            // text puts the icon at x = -150, with the text at the origin.
            anchorPos_icon.x = (iconText.preferredWidth + 30) * -1;
            iconImage.rectTransform.anchoredPosition = anchorPos_icon;
            iconText.rectTransform.anchoredPosition = Vector2.zero;
        }
        else
        {
            Vector2 anchorPos_text = iconText.rectTransform.anchoredPosition;
            // The text moves right by the icon's width only while the icon is shown. A hidden icon
            // leaves the text at x = 0.
            anchorPos_text.x = iconImage.isActiveAndEnabled ? iconImage.rectTransform.sizeDelta.x : 0f;
            iconText.rectTransform.anchoredPosition = anchorPos_text;
            iconImage.rectTransform.anchoredPosition = Vector2.zero;
        }
    }
}
