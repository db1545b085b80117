	/*
	 * Picks the game language with a toggle group whose toggle indices are the Language enum
	 * values. Clicks only change _curLanguage; SaveOption stores it and restarts the game when it
	 * differs from the saved language.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using Common;

	public class UIComponent_PopUp_Option_Language : SubWindowBase
	{
		public UIComponent_ToggleGroup	toggleGroup		= null;

		Language						_curLanguage	= Language.ENGLISH;

		public override void OpenSubWindow()
		{
			base.OpenSubWindow();

			if(null != toggleGroup)
			{
				toggleGroup.eventClickToggle = OnClickToggle;
				_curLanguage = GetCurLanguage();
				toggleGroup.SetToggleOn((int)_curLanguage);
			}
		}

		public void SaveOption()
		{
			if(null != toggleGroup)
			{
				toggleGroup.Clear();
			}

			// 변경된 언어가 있을 시
			if (GameOption.SelectedLanguage != _curLanguage)
			{
				GameOption.SelectedLanguage = _curLanguage;
				GameOption.ReStart();
			}
		}

		// 옵션창에 있는 버튼클릭시 해당 언어로 전환 (저장은 아직 X)
		void	OnClickToggle(int _index, Toggle _toggle)
		{
			if(toggleGroup.IsSameToggle(_index, _toggle))
			{
				_curLanguage = (Language)_index;
			}
		}

		Language	GetCurLanguage()
		{
			Language lang = GameOption.SelectedLanguage;

			// With no saved choice, the platform default is used and written to PlayerPrefs under
			// its enum name.
			if(lang == Language.None)
			{
				lang = Localization.GetDefaultLanguage();
				PlayerPrefs.SetString("language_selected", lang.ToString());
			}
			return lang;
		}
	}
