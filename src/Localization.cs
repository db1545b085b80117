using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

/// <summary>Languages of the localized text. The option toggles are indexed in this order.</summary>
public enum Language
{
	None = -1,
	KOREAN,
	ENGLISH,
	JAPANESE,
	CHINESES_TRADEITIONAL,
}

/// <summary>
/// Localized strings of the current language, read from the LOCALIZATION resources: one JSON
/// object (key to text) per language, named after the language. A missing key yields the key.
/// </summary>
public class Localization : Singleton.Data.SingletonData<Localization>
{
	Dictionary<string, string> _table = new Dictionary<string, string>();

	public Language CurrentLang { get; private set; }

	protected override bool InitInstance()
	{
		Language lang = GameOption.SelectedLanguage;
		SetLanguage(lang == Language.None ? GetDefaultLanguage() : lang);
		return true;
	}

	/// <summary>The language of the device, English when it is none of the supported ones.</summary>
	public static Language GetDefaultLanguage()
	{
		switch (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
		{
			case "ko": return Language.KOREAN;
			case "ja": return Language.JAPANESE;
			case "zh": return Language.CHINESES_TRADEITIONAL;
			default: return Language.ENGLISH;
		}
	}

	public void SetLanguage(Language _lang)
	{
		if (_lang == Language.None)
			_lang = GetDefaultLanguage();
		CurrentLang = _lang;
		_table = new Dictionary<string, string>();

		TextAsset asset = ResourceMgr.Instance.Load<TextAsset>(ResourceMgr.ResType.LOCALIZATION, _lang.ToString());
		if (null == asset)
		{
			common.log.error("Localization not found. {0}", _lang);
			return;
		}
		_table = JsonConvert.DeserializeObject<Dictionary<string, string>>(asset.text) ?? _table;
		ResourceMgr.Instance.InitAssetBundleVariant();
	}

	public string GetLocalizeStr(string _key, params object[] _args)
	{
		if (string.IsNullOrEmpty(_key))
			return string.Empty;

		string str;
		if (false == _table.TryGetValue(_key, out str))
			return _key;
		return (null != _args && 0 < _args.Length) ? string.Format(str, _args) : str;
	}

	/// <summary>
	/// Text whose wording depends on a star card grade: the key suffixed with the grade is used
	/// when the table holds it, else the key itself.
	/// </summary>
	public string GetLocalizeStr_ReservedWord(string _key, GDE_StarCardGrade _grade, params object[] _args)
	{
		string gradeKey = _key + "_" + (int)_grade;
		return GetLocalizeStr(_table.ContainsKey(gradeKey) ? gradeKey : _key, _args);
	}
}
