using UnityEngine;
using UnityEngine.UI;

/// <summary>Null-safe setters and getters of UI components.</summary>
public static class Helper_UI
{
	public static void SetActive(GameObject _go, bool _active)
	{
		// Calls SetActive only when activeSelf differs; the state of the parent is not checked.
		if (null != _go && _go.activeSelf != _active)
			_go.SetActive(_active);
	}

	/// <summary>
	/// A destroyed component compares equal to null in Unity, so it is skipped as well.
	/// </summary>
	public static void SetActive(Component _comp, bool _active)
	{
		if (null != _comp)
			SetActive(_comp.gameObject, _active);
	}

	public static void SetText(Text _text, string _str)
	{
		if (null != _text)
			_text.text = _str;
	}

	/// <summary>
	/// A null input field is ignored, just like a null Text.
	/// </summary>
	public static void SetText(InputField _input, string _str)
	{
		if (null != _input)
			_input.text = _str;
	}

	public static string GetText(Text _text, string _default)
	{
		// _default is returned only for a null Text; an empty text is returned as it is.
		return (null != _text) ? _text.text : _default;
	}

	public static void SetSprite(Image _image, Sprite _sprite)
	{
		if (null != _image)
			_image.sprite = _sprite;
	}

	public static void SetImageFillAmount(Image _image, float _amount)
	{
		if (null != _image)
			_image.fillAmount = _amount;
	}

	/// <summary>
	/// A null button is ignored and its state stays as it was.
	/// </summary>
	public static void SetInteractive(Button _button, bool _interactable)
	{
		if (null != _button)
			_button.interactable = _interactable;
	}

	public static void SetToggleOn(Toggle _toggle, bool _is_on)
	{
		if (null != _toggle)
			_toggle.isOn = _is_on;
	}

	public static void SetSliderValue(Slider _slider, float _value)
	{
		if (null != _slider)
			_slider.value = _value;
	}
}
