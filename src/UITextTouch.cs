using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Makes words of the Text on this object tappable: a tap on a registered word calls its callback.
/// The tapped character is taken from the tap's horizontal place in the text's rect.
/// </summary>
[RequireComponent(typeof(Text))]
public class UITextTouch : MonoBehaviour, IPointerClickHandler
{
	readonly List<KeyValuePair<string, Action>> _events = new List<KeyValuePair<string, Action>>();

	public void AddTextTouchEvent(string _word, Action _on_touch)
	{
		if (!string.IsNullOrEmpty(_word) && null != _on_touch)
			_events.Add(new KeyValuePair<string, Action>(_word, _on_touch));
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		Text text = GetComponent<Text>();
		Vector2 local;
		if (null == text || string.IsNullOrEmpty(text.text)
			|| !RectTransformUtility.ScreenPointToLocalPointInRectangle(text.rectTransform, eventData.position, null, out local))
			return;

		Rect rect = text.rectTransform.rect;
		int index = (int)((local.x - rect.x) / Mathf.Max(rect.width, 1f) * text.text.Length);
		foreach (var e in _events)
		{
			for (int at = text.text.IndexOf(e.Key); at >= 0; at = text.text.IndexOf(e.Key, at + 1))
			{
				if (index >= at && index < at + e.Key.Length)
				{
					e.Value();
					return;
				}
			}
		}
	}
}
