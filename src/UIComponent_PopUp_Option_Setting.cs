	/*
	 * Edits sound volumes and the skill direction, push and night push switches against
	 * GameOption. Opening hooks the push switch callbacks and loads the controls from GameOption
	 * through SetOption. SaveOption writes back only values that differ. Closing unhooks the
	 * callbacks and reloads the controls from GameOption, so edits that were not saved are not
	 * kept on screen. The night push switch follows the push switch: turning push off forces night
	 * push off and makes its button non-interactable.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using System.Text;
	using Common;
	using Multiple;

	public class UIComponent_PopUp_Option_Setting : SubWindowBase
	{
		public Slider					bgmSlider							= null;
		public Slider					soundEffectSlider					= null;
		public UIComponent_OnOffSwitch	batterySaveModeSwitch				= null;
		public UIComponent_OnOffSwitch	pushAlarmSwitch						= null;
		public UIComponent_OnOffSwitch	nightPushAlarmSwitch				= null;
		public GameObject				btnCoupon							= null;
		public UIComponent_PopUp_Option_Coupon coupon						= null;

		Button 							_nightPushAlarmBtn					= null;		// 비활성화시 night noti 함께 끔	

		const float 	SLIDER_VALUE = 0.1f;	// 버튼 사운드 볼륨 조절 증감값
		
		// 초기 셋팅
		public override void OpenSubWindow()
		{
			base.OpenSubWindow();

			// The coupon button is shown on every opening.
			bool isActiveCoupon = true;
			Helper_UI.SetActive(btnCoupon, isActiveCoupon);

			if(null != pushAlarmSwitch)
			{
				pushAlarmSwitch.eventOnOffSwitch = OnClickPushAlarm;
			}

			if(null != nightPushAlarmSwitch)
			{
				nightPushAlarmSwitch.eventOnOffSwitch = OnClickNightPushAlarm;

				if(null == _nightPushAlarmBtn)
				{
					// The Button on the night switch is cached once and used only to toggle its
					// interactability.
					_nightPushAlarmBtn = nightPushAlarmSwitch.GetComponent<Button>();
				}
			}

			SetOption();
		}

		public override void CloseSubWindow()
		{
			if (null != pushAlarmSwitch)
				pushAlarmSwitch.eventOnOffSwitch = null;

			if (null != nightPushAlarmSwitch)
				nightPushAlarmSwitch.eventOnOffSwitch = null;

			SetOption();

			base.CloseSubWindow();
		}

		// 옵션 저장
		public void	SaveOption()
		{
			if(null != bgmSlider && GameOption.BGMVolume != bgmSlider.value)
			{
				GameOption.BGMVolume = bgmSlider.value;
			}

			if(null != soundEffectSlider && GameOption.FXSoundVolume != soundEffectSlider.value)
			{
				GameOption.FXSoundVolume = soundEffectSlider.value;
            }

            // The battery save switch reads and writes GameOption.IsShowSkillDirection.
            if (null != batterySaveModeSwitch && GameOption.IsShowSkillDirection != batterySaveModeSwitch.isCurSwitch)
            {
                GameOption.IsShowSkillDirection = batterySaveModeSwitch.isCurSwitch;
            }

			if(null != pushAlarmSwitch && GameOption.PushNotify != pushAlarmSwitch.isCurSwitch)
			{
				GameOption.PushNotify = pushAlarmSwitch.isCurSwitch;
			}

			if(null != nightPushAlarmSwitch && GameOption.PushNightNotify != nightPushAlarmSwitch.isCurSwitch)
			{
				GameOption.PushNightNotify = nightPushAlarmSwitch.isCurSwitch;
			}
		}
		
		// PushAlarm 버튼 이벤트
		void	OnClickPushAlarm(bool _is_switch)
		{
			// Shows a toast with the localized on or off message, then ties the night switch to
			// the new push state.
			string key = _is_switch? "KEY_PUSH_SETTING_NOTIFICATION_ACTIVE" : "KEY_PUSH_SETTING_NOTIFICATION_DEACTIVE";
			string desc = Localization.Instance.GetLocalizeStr(key);
			NConnector.ShowToast(desc, 2);

			if(_is_switch)
			{
				SetInteractableNightPush(true);
			}
			else
			{
				SetDisableNightPush();
			}
		}

		// NightPushAlarm 버튼 이벤트
		void	OnClickNightPushAlarm(bool _is_switch)
		{
			string key = _is_switch ? "KEY_PUSH_SETTING_NIGHT_NOTIFICATION_ACTIVE" : "KEY_PUSH_SETTING_NIGHT_NOTIFICATION_DEACTIVE";
			string desc = Localization.Instance.GetLocalizeStr(key);

			NConnector.ShowToast(desc, 2);
		}

		// night push 알림 끄기
		void	SetDisableNightPush()
		{			
			if(null != nightPushAlarmSwitch)
			{
				nightPushAlarmSwitch.SetSwitch(false);
			}
			SetInteractableNightPush(false);
		}

		void	SetInteractableNightPush(bool _interactable)
		{
			if(null != _nightPushAlarmBtn)
			{
				_nightPushAlarmBtn.interactable = _interactable;
			}
		}

		/// <summary>
		/// Formats the server date as year.month.day for English and day.month.year otherwise. It
		/// passes that date to the localized "_DESC" text for the key and shows a one-button popup
		/// with the key and that body.
		/// </summary>
		void	ShowMessageBox(string _key)
		{
			System.DateTime now = AbstractGlobalInstance<LobbyManager>.Get().CurrentServerTime;
			StringBuilder builder = new StringBuilder();
			// 영문
			if (Language.ENGLISH == GameOption.SelectedLanguage)
				builder.AppendFormat("{0}.{1}.{2}", now.Year, now.Month, now.Day);
			else
				builder.AppendFormat("{0}.{1}.{2}", now.Day, now.Month, now.Year);

			string body = Localization.Instance.GetLocalizeStr(_key + "_DESC", builder.ToString());
			AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(null, LobbyUI.ButtonState.ONE_BTN_CONFIRM, false, new string[]{ _key, body });
		}

		// 셋팅창 on
		void	SetOption()
		{
			SetBGM(GameOption.BGMVolume);
			SetSoundEffect(GameOption.FXSoundVolume);

            if (null != batterySaveModeSwitch)
            {
                batterySaveModeSwitch.SetSwitch(GameOption.IsShowSkillDirection);
            }

            if(null != pushAlarmSwitch)
			{
				pushAlarmSwitch.SetSwitch(GameOption.PushNotify);
			}

			if(null != nightPushAlarmSwitch)
			{
				// The stored night setting is shown only while push is on; otherwise the night
				// switch is shown off and locked, whatever is stored.
				if(GameOption.PushNotify)
				{
					nightPushAlarmSwitch.SetSwitch(GameOption.PushNightNotify);
				}
				else
				{
					SetDisableNightPush();
				}

			}
		}

		void	SetBGM(float _volume)
		{
			// Out-of-range values are ignored rather than clamped: a slider at 0.95 plus the 0.1
			// step gives 1.05, which is rejected, so the slider stays at 0.95.
			if(IsAddVolume(_volume) && null != bgmSlider)
			{
				bgmSlider.value = _volume;
			}
		}

		void	SetSoundEffect(float _volume)
		{
			if(IsAddVolume(_volume) && null != soundEffectSlider)
			{
				soundEffectSlider.value = _volume;
            }
        }
		bool	IsAddVolume(float _volume)
		{
			return 0f <= _volume && _volume <= 1f;
		}

		// 버튼 사운드 볼륨 조절
		public void	OnBtnClicked_BGM(bool _is_add)
		{
			if(null != bgmSlider)
			{
				// Each click moves by SLIDER_VALUE in either direction, and SetBGM drops any
				// result outside 0 to 1.
				float addVolume = _is_add ? SLIDER_VALUE : -SLIDER_VALUE;
				SetBGM(bgmSlider.value + addVolume);
			}
		}
		// 이펙트 사운드 볼륨 조절
		public void	OnBtnClicked_SoundEffect(bool _is_add)
		{
			if(null != soundEffectSlider)
			{
				float addVolume = _is_add ? SLIDER_VALUE : -SLIDER_VALUE;
				SetSoundEffect(soundEffectSlider.value + addVolume);
			}
		}
		
		// 쿠폰 버튼
		public void	OnClick_Coupon()
		{
			Helper_UI.SetActive(coupon, true);
		}

    }
