/*
 * Fills a Text from the localization table using LocalKey. This happens on Awake, when
 * SetLocaleKey changes the key, and when ChangeAllLocalizationText walks the static list of live
 * instances after a language change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UILocalizatonText : MonoBehaviour
{
	protected static List<UILocalizatonText> AllUILocalizationText = new List<UILocalizatonText>();

	protected Text LinkedText;

	public string LocalKey;

	private void Awake()
	{
		LinkedText = GetComponent<Text>();
		SetupLocalizationText();
	}

	public void SetLocaleKey(string _new_key)
	{
		// Takes effect at once; the new key is also used on later language changes.
		LocalKey = _new_key;
		SetupLocalizationText();
	}

	private void SetupLocalizationText()
	{
		// An empty key leaves the existing text untouched, as does a missing Text component.
		if (!(LocalKey == string.Empty) && LinkedText != null)
		{
			LinkedText.text = Localization.Instance.GetLocalizeStr(LocalKey);
		}
	}

	public void OnChangeLanguage()
	{
		SetupLocalizationText();
	}

	private void OnEnable()
	{
		if (Application.isPlaying)
		{
			// Listed once, on the first enable, and removed only on destroy.
			if (!AllUILocalizationText.Contains(this))
			{
				AllUILocalizationText.Add(this);
			}
		}
	}

	private void OnDestroy()
	{
		if (Application.isPlaying)
		{
			AllUILocalizationText.Remove(this);
		}
	}

	public static void ChangeAllLocalizationText()
	{
		for (int i = 0; i < AllUILocalizationText.Count; i++)
		{
			AllUILocalizationText[i].OnChangeLanguage();
		}
	}
}
