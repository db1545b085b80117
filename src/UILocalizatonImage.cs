/*
 * Swaps an Image's sprite, or a SpriteRenderer's when no Image is present, for the variant
 * matching the current language. The variant is found by rewriting the language suffix of the
 * current sprite's name. Instances register in a static list while alive, and
 * ChangeAllLocalizationText reapplies the swap to each of them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UILocalizatonImage : MonoBehaviour
{
	protected static List<UILocalizatonImage> AllUILocalizationImage = new List<UILocalizatonImage>();

	protected Image LinkedImage;

	protected SpriteRenderer LinkedSprite;

	private void Awake()
	{
		LinkedImage = GetComponent<Image>();
		if (LinkedImage == null)
		{
			LinkedSprite = GetComponent<SpriteRenderer>();
		}
		SetupLocalization();
	}

	private void SetupLocalization()
	{
		SetupLocalization_Image();
		SetupLocalization_Sprite();
	}

	private void SetupLocalization_Image()
	{
		if (LinkedImage != null && LinkedImage.sprite != null)
		{
			// Replacing the sprite also changes the name read on the next language change, so
			// suffixes are rewritten from the variant now shown.
			Sprite languageSprite = GetLanguageSprite(LinkedImage.sprite.name);
			if (languageSprite != null)
			{
				LinkedImage.sprite = languageSprite;
			}
		}
	}

	private void SetupLocalization_Sprite()
	{
		if (LinkedSprite != null && LinkedSprite.sprite != null)
		{
			Sprite languageSprite = GetLanguageSprite(LinkedSprite.sprite.name);
			if (languageSprite != null)
			{
				LinkedSprite.sprite = languageSprite;
			}
		}
	}

	/// <summary>
	/// Returns null, leaving the sprite as is, when the name already carries the current language.
	/// Otherwise a Korean name like btn under Japanese becomes btn_JP; if that is missing, btn_EN
	/// is tried, and null results if both fail.
	/// </summary>
	private Sprite GetLanguageSprite(string sp_name)
	{
		if (!string.IsNullOrEmpty(sp_name))
		{
			Language languageByName = GetLanguageByName(sp_name);
			if (languageByName != Localization.Instance.CurrentLang)
			{
				string sp_name_stripped = StripLangTag(sp_name, languageByName);
				string spriteName = AddLangTag(sp_name_stripped, Localization.Instance.CurrentLang);
				Sprite sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_IMAGE_FONT, spriteName);
				if (null == sprite)
				{
					spriteName = AddLangTag(sp_name_stripped, Language.ENGLISH);
					sprite = ResourceMgr.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_IMAGE_FONT, spriteName);
				}
				return sprite;
			}
		}
		return null;
	}

	private Language GetLanguageByName(string sp_name)
	{
		// The suffix test ignores case; a name with none of the three suffixes counts as Korean.
		string text = sp_name.ToLower();
		if (text.EndsWith("_en"))
		{
			return Language.ENGLISH;
		}
		if (text.EndsWith("_jp"))
		{
			return Language.JAPANESE;
		}
		if (text.EndsWith("_cntr"))
		{
			return Language.CHINESES_TRADEITIONAL;
		}
		return Language.KOREAN;
	}

	private string StripLangTag(string sp_name, Language lang)
	{
		if (lang == Language.ENGLISH)
		{
			// Cuts the suffix length: three characters for _EN and _JP, five for _CNTR; Korean
			// names carry no suffix.
			return sp_name.Substring(0, sp_name.Length - 3);
		}
		if (lang == Language.JAPANESE)
		{
			return sp_name.Substring(0, sp_name.Length - 3);
		}
		if (lang == Language.CHINESES_TRADEITIONAL)
		{
			return sp_name.Substring(0, sp_name.Length - 5);
		}
		return sp_name;
	}

	private string AddLangTag(string sp_name_stripped, Language lang)
	{
		if (lang == Language.ENGLISH)
		{
			return sp_name_stripped + "_EN";
		}
		if (lang == Language.JAPANESE)
		{
			return sp_name_stripped + "_JP";
		}
		if (lang == Language.CHINESES_TRADEITIONAL)
		{
			return sp_name_stripped + "_CNTR";
		}
		return sp_name_stripped;
	}

	public void OnChangeLanguage()
	{
		SetupLocalization();
	}

	private void OnEnable()
	{
		if (Application.isPlaying)
		{
			// Listed once; disabling does not remove it, so disabled instances still update on a
			// language change.
			if (!AllUILocalizationImage.Contains(this))
			{
				AllUILocalizationImage.Add(this);
			}
		}
	}

	private void OnDestroy()
	{
		if (Application.isPlaying)
		{
			AllUILocalizationImage.Remove(this);
		}
	}

	public static void ChangeAllLocalizationText()
	{
		for (int i = 0; i < AllUILocalizationImage.Count; i++)
		{
			AllUILocalizationImage[i].OnChangeLanguage();
		}
	}
}
