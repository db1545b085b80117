/*
 * Sets a Text component's font for the current language on Awake. A static list of live instances
 * lets ChangeAllLanguageFont reapply fonts to all of them after a language switch. Loaded fonts
 * are shared through a static per-language cache.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIChangeLangFont : MonoBehaviour
{
	protected Text LinkedText;

	protected static List<UIChangeLangFont> AllUIChangeLangFont = new List<UIChangeLangFont>();

	private static Dictionary<Language, Font> LangFont = new Dictionary<Language, Font>();

	private void Awake()
	{
		LinkedText = GetComponent<Text>();
		SetupLanguageFont();
	}

	private void SetupLanguageFont()
	{
		if (LinkedText != null)
		{
			LinkedText.font = GetLanguageFont(Localization.Instance.CurrentLang);
		}
	}

	private static Font GetLanguageFont(Language lang)
	{
		if (LangFont.ContainsKey(lang))
		{
			return LangFont[lang];
		}
		// Every language other than traditional Chinese and Japanese gets this default font.
		string resourcesKey = "NotoSansKR-Bold";
		switch (lang)
		{
		case Language.CHINESES_TRADEITIONAL:
			resourcesKey = "NotoSansTC-Bold";
			break;
		case Language.JAPANESE:
			resourcesKey = "NotoSansJP-Bold";
			break;
		}
		Font font = ResourceMgr.Instance.Load<Font>(ResourceMgr.ResType.FONT, resourcesKey);
		// A failed load is not cached, so it is retried on the next lookup, and null reaches the
		// Text.
		if (font != null)
		{
			LangFont.Add(lang, font);
		}
		return font;
	}

	public void OnChangeLanguage()
	{
		SetupLanguageFont();
	}

	private void OnEnable()
	{
		if (Application.isPlaying)
		{
			// Listed once, on the first enable, and removed only on destroy.
			if (!AllUIChangeLangFont.Contains(this))
			{
				AllUIChangeLangFont.Add(this);
			}
		}
	}

	private void OnDestroy()
	{
		if (Application.isPlaying)
		{
			AllUIChangeLangFont.Remove(this);
		}
	}

	public static void ChangeAllLanguageFont()
	{
		for (int i = 0; i < AllUIChangeLangFont.Count; i++)
		{
			AllUIChangeLangFont[i].OnChangeLanguage();
		}
	}
}
