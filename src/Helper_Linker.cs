using UnityEngine;
using UnityEngine.UI;
using common.def;

/// <summary>
/// Sets and reads the children a UILinker indexed by name. A missing name is logged by the
/// linker and the call does nothing.
/// </summary>
public static class Helper_Linker
{
	/// <summary>
	/// Seconds SetMoneyWithAni uses when no duration is given.
	/// </summary>
	public const float DEFAULT_MONEY_ANI_TIME = 0.5f;

	/// <summary>
	/// The getters return null for a null linker instead of throwing.
	/// </summary>
	public static Text GetText(UILinker _linker, string _name)
	{
		return (null != _linker) ? _linker.GetLinked_Text(_name) : null;
	}

	public static Image GetImage(UILinker _linker, string _name)
	{
		return (null != _linker) ? _linker.GetLinked_Image(_name) : null;
	}

	public static UIComponent_MoneyText GetMoneyText(UILinker _linker, string _name)
	{
		return (null != _linker) ? _linker.GetLinked_MoneyText(_name) : null;
	}

	/// <summary>
	/// Null when the linker, the money text or its linked Text is missing.
	/// </summary>
	public static Text GetMoneyLinkedText(UILinker _linker, string _name)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		return (null != money) ? money.LinkedText : null;
	}

	public static long GetMoney(UILinker _linker, string _name)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		// A missing linker or money text reads as 0, which cannot be told apart from a real zero.
		return (null != money) ? money.Money : 0;
	}

	/// <summary>
	/// Null when the switch object is missing or has no T.
	/// </summary>
	public static T GetComponentInSwitchObject<T>(UILinker _linker, string _name) where T : Component
	{
		GameObject go = (null != _linker) ? _linker.GetLinkedSwitchObject(_name) : null;
		return (null != go) ? go.GetComponent<T>() : null;
	}

	/// <summary>
	/// Looks for T on the GameObject of the linked Image.
	/// </summary>
	public static T GetComponentInImage<T>(UILinker _linker, string _name) where T : Component
	{
		Image image = GetImage(_linker, _name);
		return (null != image) ? image.GetComponent<T>() : null;
	}

	public static void SetText(UILinker _linker, string _name, object _value)
	{
		Text text = GetText(_linker, _name);
		if (null != text)
			text.text = (null != _value) ? _value.ToString() : string.Empty;
	}

	public static void SetTextColor(UILinker _linker, string _name, Color _color)
	{
		Text text = GetText(_linker, _name);
		if (null != text)
			text.color = _color;
	}

	public static void SetSprite(UILinker _linker, string _name, Sprite _sprite)
	{
		Image image = GetImage(_linker, _name);
		if (null != image)
			image.sprite = _sprite;
	}

	public static void SetImageColor(UILinker _linker, string _name, Color _color)
	{
		Image image = GetImage(_linker, _name);
		if (null != image)
			image.color = _color;
	}

	public static void SetImageFillAmount(UILinker _linker, string _name, float _amount)
	{
		Image image = GetImage(_linker, _name);
		if (null != image)
			image.fillAmount = _amount;
	}

	public static void SetActiveLinkedGO(UILinker _linker, string _name, bool _active)
	{
		// Does nothing without a linker, so the state of the linked object stays as it was.
		if (null != _linker)
			_linker.SwitchGameObject(_name, _active);
	}

	public static void ToggleLinkedObject(UILinker _linker, string _name, string _tag)
	{
		if (null != _linker)
			_linker.ToggleLinkedObject(_name, _tag);
	}

	public static bool ActiveInHierarchy(UILinker _linker, string _name)
	{
		// False for a null linker as well as for an inactive object.
		return null != _linker && _linker.CheckSwitchObject(_name);
	}

	public static bool ActiveInHierarchy(UILinker _linker, string _name, string _tag)
	{
		// True only when the object under that tag is active.
		return null != _linker && _linker.CheckToggleObject(_name, _tag);
	}

	public static void SetMoney(UILinker _linker, string _name, long _money)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney(_money);
	}

	/// <summary>
	/// This overload hands a ready-made string to the money component.
	/// </summary>
	public static void SetMoney(UILinker _linker, string _name, string _money)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney(_money);
	}

	public static void SetMoneyColor(UILinker _linker, string _name, Color _color)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoneyColor(_color);
	}

	/// <summary>
	/// Each setter quietly skips a name whose money text cannot be found.
	/// </summary>
	public static void SetMoney_Notation(UILinker _linker, string _name, long _money)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney_Notation(_money);
	}

	public static void SetMoney_Notation(UILinker _linker, string _name, long _money, GDE_PriceType _price_type)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney_Notation(_money, _price_type);
	}

	public static void SetMoney_Notation_WithAni(UILinker _linker, string _name, long _money, float _delay, float _duration)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney_Notation_WithAni(_money, _delay, _duration);
	}

	public static void SetMoney_SpecialSymbols(UILinker _linker, string _name, long _money)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoney_SpecialSymbols(_money);
	}

	/// <summary>
	/// _on_complete is not called when the money text is missing.
	/// </summary>
	public static void SetMoneyWithAni(UILinker _linker, string _name, long _money, float _duration = DEFAULT_MONEY_ANI_TIME, CallbackEmpty _on_complete = null)
	{
		UIComponent_MoneyText money = GetMoneyText(_linker, _name);
		if (null != money)
			money.SetMoneyWithAni(_money, _duration, _on_complete);
	}
}
