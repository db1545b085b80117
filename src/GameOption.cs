/*
 * Keeps user settings in Unity PlayerPrefs under the DefGameOptionKey names. When a key is absent,
 * reads fall back to the DefaultGameOption values. The public static properties of GameOption
 * forward to private nested OptionBase subclasses, each owning one area: sound, push, performance,
 * language, induce and in-game background. Some setters also push the value into a runtime system:
 * SoundMgr volumes, HSPMgr push flags, the frame rate or Localization. Registered options are kept
 * by OptionType so that ClearPlayerPrefs can call each one's Reset; Reset then clears prefs before
 * restarting loading.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Each constant is a PlayerPrefs entry name. Renaming one makes previously saved values
/// unreachable, and reads then return their defaults.
/// </summary>
public class DefGameOptionKey
{
	//! sound
	public const string KEY_SOUND_FX_VOLUME				    = "fx_sound_volume";
	public const string KEY_SOUND_BGM_VOLUME			    = "bgm_volume";

	//! push notification
	public const string KEY_PUSH_NOTIFICATION			    = "push_notification";
	public const string KEY_PUSH_AD_NOTIFICATION		    = "push_ad_notification";
	public const string KEY_PUSH_NIGHT_NOTIFICATION		    = "push_night_notification";

	//! performance
	public const string KEY_PERFORMANCE_SHOW_STAR_CARD_PICTURE  = "performance_show_star_card_picture";
	public const string KEY_PERFORMANCE_SHOW_SKILL_DIRECTION    = "performance_show_skill_direction";
	public const string KEY_PERFORMANCE_BATTERY_SAVE_MODE       = "performance_battery_save_mode";

	//! language
	public const string KEY_LANGUAGE_SELECTED				= "language_selected";

    //! InGameBG
    public const string KEY_INGAME_BG_SELECTED              = "ingame_bg_selected";

    //! Induce
    public const string KEY_INDUCE_NEED_GAME_REVIEW         = "induce_need_game_review";
    public const string KEY_INDUCE_GUEST_PLAY_COUNT         = "induce_guest_play_count";
    /// <summary>
    /// The last guest-play time is split across five integer keys, year through minute; seconds are
    /// not stored.
    /// </summary>
    public const string KEY_INDUCE_LAST_TICK_GUEST_PLAY_YEAR    = "induce_last_tick_guest_play_year";
    public const string KEY_INDUCE_LAST_TICK_GUEST_PLAY_MONTH   = "induce_last_tick_guest_play_month";
    public const string KEY_INDUCE_LAST_TICK_GUEST_PLAY_DAY     = "induce_last_tick_guest_play_day";
    public const string KEY_INDUCE_LAST_TICK_GUEST_PLAY_HOUR    = "induce_last_tick_guest_play_hour";
    public const string KEY_INDUCE_LAST_TICK_GUEST_PLAY_MINUTE  = "induce_last_tick_guest_play_minute";
}

/// <summary>
/// Fallbacks passed to PlayerPrefs reads when a key is absent, and the values most Reset methods
/// write back.
/// </summary>
public class DefaultGameOption
{
    //! default value
    public const float SOUND_BGM_VOLUME = 1.0f;
    public const float SOUND_FX_VOLUME	= 1.0f;
    public const bool PUSH_NOTIFICATION = true;
    public const bool PUSH_AD_NOTIFICATION = true;
    public const bool PUSH_NIGHT_NOTIFICATION = true;
    public const bool PERFORMANCE_SHOW_STAR_CARD_PICTURE = true;
    public const bool PERFORMANCE_SHOW_SKILL_DIRECTION = true;
    public const bool PERFORMANCE_BATTERY_SAVE_MODE = false;
    public const Language LANGUAGE_SELECTED = Language.None;
    public const GDE_InGame_BG INGAME_BG_SELECTED = GDE_InGame_BG.GDE_BG_Basic;

    //! app induce
    public const int INCUDE_NEED_GAME_REVIEW = /*bool*/1;
    public const int INCUDE_GUEST_PLAY_COUNT = 0;
    /// <summary>
    /// All five date parts default to 1, which gives the same DateTime that InvalidLastDate builds
    /// from these constants. A date that was never stored therefore reads back equal to it.
    /// </summary>
    public const int INDUCE_LAST_TICK_GUEST_PLAY_YEAR = 1;
    public const int INDUCE_LAST_TICK_GUEST_PLAY_MONTH = 1;
    public const int INDUCE_LAST_TICK_GUEST_PLAY_DAY = 1;
    public const int INDUCE_LAST_TICK_GUEST_PLAY_HOUR = 1;
    public const int INDUCE_LAST_TICK_GUEST_PLAY_MINUTE = 1;
}

public static class GameOption
{
    /// <summary>
    /// Used as the key of the registration dictionary. End comes after the real types and has no
    /// option class.
    /// </summary>
    enum OptionType
    {
        Sound,
        Push,
        Performance,
        Language,
        Induce,
        InGameBG,

        End,
    }

    /// <summary>
    /// Each subclass passes its OptionType to the base constructor and implements Reset by writing
    /// defaults through its own static setters. A reset therefore has the same side effects as a
    /// user change.
    /// </summary>
    abstract class OptionBase
    {
        public OptionType optionType { get; private set; }

        public OptionBase(OptionType _type)
        {
            optionType = _type;
        }

        public abstract void Reset();
    }

    #region PlayerPrefab

    /// <summary>
    /// Holds one instance per OptionType. ClearPlayerPrefs walks this dictionary, so only option
    /// classes added here get reset.
    /// </summary>
    static Dictionary<OptionType, OptionBase> _optionDic = new Dictionary<OptionType, OptionBase>();

    /// <summary>
    /// Registers the Sound, Push, Performance and Language options. As a static constructor it runs
    /// before the first use of any GameOption member.
    /// </summary>
    static GameOption()
    {
        _optionDic.Clear();

        Add<GameOption_Sound>();
        Add<GameOption_Push>();
        Add<GameOption_Performance>();
        Add<GameOption_Language>();
    }

    /// <summary>
    /// Constructs the option to learn its type. An option whose type is already registered logs an
    /// error and is dropped, leaving the first one in place.
    /// </summary>
    static void Add<T>() where T : OptionBase, new()
    {
        T newOption = new T();
        if (_optionDic.ContainsKey(newOption.optionType) == true)
        {
            Debug.LogErrorFormat("Already added option type. used='{0}' instance='{1}'", newOption.optionType, newOption);
            return;
        }

        _optionDic.Add(newOption.optionType, newOption);
    }

    /// <summary>
    /// Calls Reset on each registered option in dictionary enumeration order. It then clears the
    /// star card, character, dice, collection, lobby tutorial list and tutorial prefs through the
    /// LobbyManager's LobbyStatus, so a LobbyManager must be reachable when this runs.
    /// </summary>
    public static void ClearPlayerPrefs()
    {
        Dictionary<OptionType, OptionBase>.Enumerator itr = _optionDic.GetEnumerator();
        while (itr.MoveNext())
            itr.Current.Value.Reset();

        // starcard option
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_StarCard();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_Character();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_Dice();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_Collection();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_LobbyTutorialList();
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.ClearPlayerPrefs_Tutorial();
    }

    public static void Reset()
    {
        // Prefs are cleared before LoadTaskMgr.Restart so that the restarted load reads the
        // defaults.
        ClearPlayerPrefs();

        LoadTaskMgr.Restart();
    }

    public static void ReStart()
    {
        // Shows a one-button confirm popup with two text keys. OnMsgEvent_ReStart restarts only on
        // BUTTON_CONFIRM, and LoadTaskMgr.Restart is also passed to SetMsgBox_HideCloseBtn.
        AbstractGlobalInstance<LobbyUI>.Get().CreatePopUpWindow_Default(OnMsgEvent_ReStart, LobbyUI.ButtonState.ONE_BTN_CONFIRM, true, new string[] { "LOBBY_OPTION_RESTART", "LOBBY_OPTION_LANGUAGE_RESTART" });
        AbstractGlobalInstance<LobbyUI>.Get().SetMsgBox_HideCloseBtn(LoadTaskMgr.Restart);
    }

    static void OnMsgEvent_ReStart(RenneRa.Window.ButtonID _btn_id)
    {
        if (_btn_id == RenneRa.Window.ButtonID.BUTTON_CONFIRM)
        {
            LoadTaskMgr.Restart();
        }
    }

    #endregion

    #region - Sound -

    /// <summary>
    /// Each public property here only forwards; the nested class owns the key, the default and any
    /// side effect.
    /// </summary>
    public static float BGMVolume
    {
        get { return GameOption_Sound.BGMVolume; }
        set { GameOption_Sound.BGMVolume = value; }
    }
    public static float FXSoundVolume
    {
        get { return GameOption_Sound.FXVolume; }
        set { GameOption_Sound.FXVolume = value; }
    }

    class GameOption_Sound : OptionBase
    {
        public GameOption_Sound() : base(OptionType.Sound) { }
        /// <summary>
        /// Goes through the setters, so both default volumes are also sent to SoundMgr.
        /// </summary>
        public override void Reset()
        {
            BGMVolume = DefaultGameOption.SOUND_BGM_VOLUME;
            FXVolume = DefaultGameOption.SOUND_FX_VOLUME;
        }

        public static float BGMVolume
        {
            get
            {
                // The getter clamps to 0–1, but the setter stores the value as given. Storing 1.5
                // reads back as 1.0, while SoundMgr received 1.5.
                float value = PlayerPrefs.GetFloat(DefGameOptionKey.KEY_SOUND_BGM_VOLUME, DefaultGameOption.SOUND_BGM_VOLUME);
                return ExtendMath.Clamp(value, 0.0f, 1.0f);
            }
            set
            {
                PlayerPrefs.SetFloat(DefGameOptionKey.KEY_SOUND_BGM_VOLUME, value);
                // When IsQuitting reports true, the pref is still written but SoundMgr is not
                // updated.
                if (Singleton.Component.SingletonComponent<SoundMgr>.IsQuitting() == false)
                    Singleton.Component.SingletonComponent<SoundMgr>.Instance.volume_BGM = value;
            }
        }
        public static float FXVolume
        {
            get
            {
                float value = PlayerPrefs.GetFloat(DefGameOptionKey.KEY_SOUND_FX_VOLUME, DefaultGameOption.SOUND_FX_VOLUME);
                return ExtendMath.Clamp(value, 0.0f, 1.0f);
            }
            set
            {
                // Same pattern as BGMVolume, but it writes SoundMgr's volume_Effect.
                PlayerPrefs.SetFloat(DefGameOptionKey.KEY_SOUND_FX_VOLUME, value);
                if (Singleton.Component.SingletonComponent<SoundMgr>.IsQuitting() == false)
                    Singleton.Component.SingletonComponent<SoundMgr>.Instance.volume_Effect = value;
            }
        }
    }

    #endregion

    #region - Push Notification -

    public static bool PushNotify
    {
        get { return GameOption_Push.PushNotify; }
        set { GameOption_Push.PushNotify = value; }
    }
    public static bool PushAdNotify
    {
        get { return GameOption_Push.PushAdNotify; }
        set { GameOption_Push.PushAdNotify = value; }
    }
    public static bool PushNightNotify
    {
        get { return GameOption_Push.PushNightNotify; }
        set { GameOption_Push.PushNightNotify = value; }
    }
    /// <summary>
    /// Writes only the local pref from the given flag. Unlike the PushNotify setter, it does not
    /// call HSPMgr; LoadAdNightNotify below does the same for the ad and night flags.
    /// </summary>
    public static void LoadPushNotify( bool _use)
    {
        GameOption_Push.LoadPushNotifyFromHSP(_use);
    }

    public static void LoadAdNightNotify( bool _ad, bool _night)
    {
        GameOption_Push.LoadPushAdNotifyFromHSP(_ad);
        GameOption_Push.LoadPushNightNotifyFomHSP(_night);
    }

    class GameOption_Push : OptionBase
    {
        public GameOption_Push() : base(OptionType.Push) { }

        /// <summary>
        /// Goes through the setters, so HSPMgr also receives each reset value.
        /// </summary>
        public override void Reset()
        {
            PushNotify = DefaultGameOption.PUSH_NOTIFICATION;
            PushNightNotify = DefaultGameOption.PUSH_NIGHT_NOTIFICATION;
        }

        public static bool PushNotify
        {
            get
            {
                // Bools are stored as 1 or 0. The getter returns true only for exactly 1, so any
                // other stored int, such as 2, reads as false.
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PUSH_NOTIFICATION, DefaultGameOption.PUSH_NOTIFICATION == true ? 1 : 0);

                return value == 1 ? true : false;
            }
            set
            {
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_NOTIFICATION, value == true ? 1 : 0);

                // The pref is written before HSPMgr is called, so the local value is already saved
                // if that call throws.
                HSPMgr.SetPushNotification(value);
            }
        }

        public static void LoadPushNotifyFromHSP(bool _is_use)
        {
            int value = _is_use == true ? 1 : 0;
            PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_NOTIFICATION, value);
        }

        public static bool PushAdNotify
        {
            get
            {
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PUSH_AD_NOTIFICATION, DefaultGameOption.PUSH_AD_NOTIFICATION == true ? 1 : 0);

                return value == 1 ? true : false;
            }
            set
            {
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_AD_NOTIFICATION, value == true ? 1 : 0);

                HSPMgr.SetAdPushNotification(value);
            }
        }

        public static void LoadPushAdNotifyFromHSP(bool _is_use)
        {
            int value = _is_use == true ? 1 : 0;
            PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_AD_NOTIFICATION, value);
        }

        public static bool PushNightNotify
        {
            get
            {
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PUSH_NIGHT_NOTIFICATION, DefaultGameOption.PUSH_NIGHT_NOTIFICATION == true ? 1 : 0);

                return value == 1 ? true : false;
            }
            set
            {
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_NIGHT_NOTIFICATION, value == true ? 1 : 0);

                HSPMgr.SetNightPushNotification(value);
            }
        }

        public static void LoadPushNightNotifyFomHSP( bool _is_use)
        {
            int value = _is_use == true ? 1 : 0;
            PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_NIGHT_NOTIFICATION, value);
        }
    }

    #endregion

    #region - Performance -

    public static bool IsShowStarCardPicture
    {
        get { return GameOption_Performance.IsShowStarCardPicture; }
        set { GameOption_Performance.IsShowStarCardPicture = value; }
    }
    public static bool IsShowSkillDirection
    {
        get { return GameOption_Performance.IsShowSkillDirection; }
        set { GameOption_Performance.IsShowSkillDirection = value; }
    }
    public static bool IsBatterySaveMode
    {
        get { return GameOption_Performance.IsBatterySaveMode; }
        set { GameOption_Performance.IsBatterySaveMode = value; }
    }

    class GameOption_Performance : OptionBase
    {
        public GameOption_Performance() : base(OptionType.Performance) { }

        /// <summary>
        /// Battery save is reset last, through its setter, which also sets the frame rate to 30.
        /// </summary>
        public override void Reset()
        {
            IsShowStarCardPicture = DefaultGameOption.PERFORMANCE_SHOW_STAR_CARD_PICTURE;
            IsShowSkillDirection = DefaultGameOption.PERFORMANCE_SHOW_SKILL_DIRECTION;
            IsBatterySaveMode = DefaultGameOption.PERFORMANCE_BATTERY_SAVE_MODE;
        }

        public static bool IsShowStarCardPicture
        {
            get
            {
                int defaultValue = DefaultGameOption.PERFORMANCE_SHOW_STAR_CARD_PICTURE == true ? 1 : 0;
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PERFORMANCE_SHOW_STAR_CARD_PICTURE, defaultValue);

                return value == 1 ? true : false;
            }
            set
            {
                int value2 = value == true ? 1 : 0;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PERFORMANCE_SHOW_STAR_CARD_PICTURE, value2);
            }
        }
        public static bool IsShowSkillDirection
        {
            get
            {
                int defaultValue = DefaultGameOption.PERFORMANCE_SHOW_SKILL_DIRECTION == true ? 1 : 0;
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PERFORMANCE_SHOW_SKILL_DIRECTION, defaultValue);

                return value == 1 ? true : false;
            }
            set
            {
                int value2 = value == true ? 1 : 0;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PERFORMANCE_SHOW_SKILL_DIRECTION, value2);
            }
        }
        /// <summary>
        /// Reads and writes the same KEY_PUSH_NOTIFICATION entry as GameOption_Push.PushNotify, but
        /// does not call HSPMgr.
        /// </summary>
        public static bool IsPushNotification
        {
            get
            {
                int defaultValue = DefaultGameOption.PUSH_NOTIFICATION == true ? 1 : 0;
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PUSH_NOTIFICATION, defaultValue);

                return value == 1 ? true : false;
            }
            set
            {
                int saveValue = value == true ? 1 : 0;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PUSH_NOTIFICATION, saveValue);
            }
        }
        public static bool IsBatterySaveMode
        {
            get
            {
                int defaultValue = DefaultGameOption.PERFORMANCE_BATTERY_SAVE_MODE == true ? 1 : 0;
                int value = PlayerPrefs.GetInt(DefGameOptionKey.KEY_PERFORMANCE_BATTERY_SAVE_MODE, defaultValue);

                return value == 1 ? true : false;
            }
            set
            {
                int value2 = value == true ? 1 : 0;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_PERFORMANCE_BATTERY_SAVE_MODE, value2);

                QualitySettings.vSyncCount = 0;    // VSyncCount를 0으로 해야 Application.targetFrameRate가 적용된다. (기본세팅 1로 되어있음)
                // With battery save on, the target is 15 frames per second; off, it is 30. This
                // applies only when the setter runs, because reading IsBatterySaveMode changes no
                // frame rate.
                Application.targetFrameRate = value == true ? 15 : 30;
            }
        }
    }

    #endregion

    #region - Language -

    public static Language SelectedLanguage
    {
        get { return GameOption_Language.SelectedLanguage; }
        set { GameOption_Language.SelectedLanguage = value; }
    }

    class GameOption_Language
        : OptionBase
    {
        public GameOption_Language() : base(OptionType.Language) { }

        public override void Reset()
        {
            // Uses Localization.GetDefaultLanguage rather than
            // DefaultGameOption.LANGUAGE_SELECTED, and the setter then applies it to Localization.
            SelectedLanguage = Localization.GetDefaultLanguage();
        }

        public static Language SelectedLanguage
        {
            get
            {
                // The language is stored as the enum member's name, so an absent key yields the
                // text of Language.None. An empty string returns None; any other text goes to
                // ParseEnum with None passed as its fallback.
                string valString = PlayerPrefs.GetString(DefGameOptionKey.KEY_LANGUAGE_SELECTED, DefaultGameOption.LANGUAGE_SELECTED.ToString());

                if ( string.IsNullOrEmpty(valString) )
                    return Language.None;
                return valString.ParseEnum<Language>(Language.None);
            }
            set
            {
                // Saves the name first, then calls SetLanguage on the Localization singleton.
                PlayerPrefs.SetString(DefGameOptionKey.KEY_LANGUAGE_SELECTED, value.ToString());
                Singleton.Data.SingletonData<Localization>.Instance.SetLanguage(value);
            }
        }
    }

    #endregion

    #region - Induce -
    public static bool NeedReviwe
    {
        get { return GameOption_Induce.NeedReviwe; }
        set { GameOption_Induce.NeedReviwe = value; }
    }
    public static int GuestPlayCount
    {
        get { return GameOption_Induce.GuestPlayCount; }
        set { GameOption_Induce.GuestPlayCount = value; }
    }
    public static DateTime LastDateGuestPlay
    {
        get { return GameOption_Induce.LastDateGuestPlay; }
        set { GameOption_Induce.LastDateGuestPlay = value; }
    }
    /// <summary>
    /// Builds the same DateTime that LastDateGuestPlay returns when none of its keys exist.
    /// Comparing against it separates a stored play time from the all-default one, and Reset writes
    /// it back.
    /// </summary>
    public static DateTime InvalidLastDate
    {
        get
        {
            int year = DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_YEAR;
            int month = DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_MONTH;
            int day = DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_DAY;
            int hour = DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_HOUR;
            int minute = DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_MINUTE;
            return new DateTime(year, month, day, hour, minute, 0);
        }
    }

    class GameOption_Induce : OptionBase
    {
        public GameOption_Induce() : base(OptionType.Induce) { }

        /// <summary>
        /// Resets only the guest count and the last play time; NeedReviwe keeps its stored value.
        /// </summary>
        public override void Reset()
        {
            GuestPlayCount = DefaultGameOption.INCUDE_GUEST_PLAY_COUNT;
            LastDateGuestPlay = InvalidLastDate;
        }
        public static bool NeedReviwe
        {
            get
            {
                int storedNeedReview = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_NEED_GAME_REVIEW, DefaultGameOption.INCUDE_NEED_GAME_REVIEW);
                // Any positive stored value counts as true, unlike the Push and Performance
                // getters, which need exactly 1.
                return storedNeedReview > 0;
            }
            set
            {
                int needReviewe = value == true ? 1 : 0;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_NEED_GAME_REVIEW, needReviewe);
            }
        }

        public static int GuestPlayCount
        {
            get { return PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_GUEST_PLAY_COUNT, DefaultGameOption.INCUDE_GUEST_PLAY_COUNT); }
            set { PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_GUEST_PLAY_COUNT, value); }
        }

        public static DateTime LastDateGuestPlay
        {
            get
            {
                int year = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_YEAR, DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_YEAR);
                int month = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_MONTH, DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_MONTH);
                int day = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_DAY, DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_DAY);
                int hour = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_HOUR, DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_HOUR);
                int minute = PlayerPrefs.GetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_MINUTE, DefaultGameOption.INDUCE_LAST_TICK_GUEST_PLAY_MINUTE);
                // new DateTime throws ArgumentOutOfRangeException if a stored part is out of
                // range, such as month 13. Parts written by the setter come from a valid DateTime,
                // so they read back without error.
                return new DateTime(year, month, day, hour, minute, 0);
            }
            set
            {
                // Seconds and smaller parts are dropped, so 14:35:50 reads back as 14:35:00. The
                // Kind is also not kept: the getter returns DateTimeKind.Unspecified.
                var lastPlayDate = value;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_YEAR, lastPlayDate.Year);
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_MONTH, lastPlayDate.Month);
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_DAY, lastPlayDate.Day);
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_HOUR, lastPlayDate.Hour);
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INDUCE_LAST_TICK_GUEST_PLAY_MINUTE, lastPlayDate.Minute);
            }
        }
    }
    #endregion

    #region InGameBG

    /// <summary>
    /// The id is the int value of a GDE_InGame_BG member; the setter stores whatever int it is
    /// given.
    /// </summary>
    public static int SelectedInGameBGID
    {
        get { return GameOption_InGameBG.SelectedInGameBG; }
        set { GameOption_InGameBG.SelectedInGameBG = value; }
    }

    class GameOption_InGameBG
        : OptionBase
    {
        public GameOption_InGameBG() : base(OptionType.InGameBG) { }

        public override void Reset()
        {
            // The enum default is cast to int because the pref holds an int.
            SelectedInGameBG = (int)DefaultGameOption.INGAME_BG_SELECTED;
        }

        public static int SelectedInGameBG
        {
            get
            {
                // HasKey is checked so that a missing key returns the basic background id instead
                // of 0.
                if ( PlayerPrefs.HasKey(DefGameOptionKey.KEY_INGAME_BG_SELECTED) == true )
                    return PlayerPrefs.GetInt(DefGameOptionKey.KEY_INGAME_BG_SELECTED);
                else
                    return (int)DefaultGameOption.INGAME_BG_SELECTED;
            }
            set
            {
                int storeValue = value;
                PlayerPrefs.SetInt(DefGameOptionKey.KEY_INGAME_BG_SELECTED, storeValue);
            }
        }
    }

    #endregion
}//! class GameOption
