/*
 * Plays pooled effect sounds and one background music track for the whole game through a single
 * persistent component. Effect requests pass through IsPlayAble, take a SoundObj from a lazily
 * built pool, and are tracked by serial ID in _playingSoundObjects until the SoundObj's stop
 * callback returns them to the pool. Music runs on one AudioSource. A new path or clip is held as
 * a reservation while the current clip fades out, and the reservation is loaded when the fade
 * ends. Scene changes stop effects and music at once, and muting music keeps the current path so
 * that unmuting can reload it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class SoundMgr : Singleton.Component.SingletonComponent<SoundMgr>
{
    /// <summary>
    /// IsPlayAble refuses new effects once this many are tracked in _playingSoundObjects.
    /// </summary>
    public const int MAX_SOUND_PLAY_COUNT = 20;

    /// <summary>
    /// Resource name of the SoundObj prefab that seeds the effect pool.
    /// </summary>
    private const string SOUND_COMPONENT_NAME = "SoundComponent";

    /// <summary>
    /// Single preload slot filled by CacheBGM; LoadReservedBGM uses it when its path matches and
    /// then empties it.
    /// </summary>
    private AudioClip CachedBgmClip = null;
    private string CachedBgmClipName = null;

    private SoundObj     _soundObj = null;
	/// <summary>
	/// Built on first use by LoadSoundObject and set back to null by OnReleasedpool, so the next
	/// request rebuilds it.
	/// </summary>
	private SelfPoolObject poolSoundComponent = null;
        
    #region Sound Member-Variables & Properties

    /// <summary>
    /// Window in which a second request for a sound name that is already playing is refused.
    /// </summary>
    private const float SAME_TIME_PLAY_LIMIT_SECONDS = 0.2f;

    /// <summary>
    /// Keyed by SoundObj.mySerialID; entries are added after Play assigns the ID and removed in
    /// FinishedEffectSound.
    /// </summary>
    private Dictionary<ulong, SoundObj> _playingSoundObjects = new Dictionary<ulong, SoundObj>();

    private bool _isMute_Voice = false;
    private float _volume_Voice = 0.9f;
    private Transform _voiceContainer = null;
    
    private bool _isMute_Effect = false;
    private float _volume_Effect = 0.9f;
    /// <summary>
    /// Parent of every pooled SoundObj.
    /// </summary>
    private Transform _effectSoundContainer = null;

    #endregion //Sound Member-Variables & Properties

    #region BGM Member-Variables & Properties
    private const float BGM_DEFAULT_FADE_TIME = 1.0f;

    private AudioSource _bgmAudioSource = null;

    private bool _isMute_BGM = false;
    private float _volume_BGM = 0.9f;
    /// <summary>
    /// Last repeat flag requested; it is applied to the AudioSource only when a clip is loaded in
    /// OnLoadCompleteBGM.
    /// </summary>
    private bool _bgmRepeat = false;

    private string _curBGMPath = string.Empty;
    /// <summary>
    /// Path waiting to play after a fade-out or an unmute; _curBGMPath takes it in
    /// OnLoadCompleteBGM.
    /// </summary>
    private string _reservedBGMPath = string.Empty;

    /// <summary>
    /// Clip requested directly through PlayBGM(AudioClip); it is played only when no path is
    /// reserved.
    /// </summary>
    private AudioClip _curBgmClip = null;

    /// <summary>
    /// Handle of the running fade coroutine, kept so that a new fade can cancel it.
    /// </summary>
    private IEnumerator _bgmFadeOutProcess = null;
    #endregion //BGM Member-Variables & Properties
    
    #region Constructors & Overrided Method
    public SoundMgr() { }

    protected override void AwakeInstance()
    {
        // Serials restart at 1 for this instance.
        SoundObj.ResetSoundSerial();
        
        // Options load before InitBGM, which applies _volume_BGM to the new AudioSource; at this
        // point the volume_BGM setter has no source to update.
        LoadSoundOption();

        // An AudioListener is added only when none exists, so that sounds can be heard.
        AudioListener audio_lister = GameObject.FindObjectOfType<AudioListener>();
        if ( null == audio_lister )
            gameObject.AddComponent<AudioListener>();

        InitBGM();

        InitEffectSound();

        InitVoice();
    }

    protected override bool InitInstance()
    {
        // Unsubscribed in ReleaseInstance; the order here pairs with that removal.
        LoadTaskMgr.notifyChangeSceneBegin += OnBeginChangeScene;
        return true;
    }

    protected override void ReleaseInstance()
    {
        LoadTaskMgr.notifyChangeSceneBegin -= OnBeginChangeScene;

        StopBGM(0.0f);
        StopEffectSoundAll();
    }

    /// <summary>
    /// Stops with no fade so nothing from the old scene keeps playing.
    /// </summary>
    void OnBeginChangeScene()
    {
        StopEffectSoundAll();
        StopBGM(0.0f);
    }
    #endregion //Constructors & Overrided Method

    #region Voice Method

    public bool isMute_Voice
    {
        get { return _isMute_Voice; }
        set 
        { 
            if (_isMute_Voice != value)
            {
                _isMute_Voice = value;
            }
        }
    }

    public float volume_Voice 
    { 
        get { return _volume_Voice; }
        set 
        { 
            if (_volume_Voice != value)
            {
                _volume_Voice = value;
            }
        }
    }

    void InitVoice()
    {
        if (null == _voiceContainer)
        {
            GameObject go = new GameObject();
            go.name = "VoiceContainer";
            _voiceContainer = go.transform;
            _voiceContainer.SetParent(this.transform);
        }
    }

    public void PlayVoice(string _sound_path)
    {
        if (_isMute_Voice)
            return;
    }
    #endregion //Voice Method

    #region Sound Method
    public bool isMute_Effect
    {
        get { return _isMute_Effect; }
        set 
        { 
            if (_isMute_Effect != value)
            {
                _isMute_Effect = value;
            }
        }
    }

    public float volume_Effect
    { 
        get { return _volume_Effect; }
        set 
        { 
            if (_volume_Effect != value)
            {
                _volume_Effect = value;
            }
        }
    }

    private void InitEffectSound()
    {
        if (null == _effectSoundContainer)
        {
            GameObject go = new GameObject();
            go.name = "EffectSoundContainer";
            _effectSoundContainer = go.transform;
            _effectSoundContainer.SetParent(this.transform);
        }
    }

    /// <summary>
    /// Returns the new serial ID, or 0 (SoundObj.INVALID_SOUND_SERIAL) when nothing was started.
    /// </summary>
    public ulong PlaySound(   ResourceMgr.ResType   res_type,
                            string              _sound_name,
                            bool                _is_loop = false )
    {
        return PlaySound_Impl(res_type, _sound_name, _is_loop, false );
    }

    public ulong Play2DSound( string _sound_name )
    {
        return PlaySound_Impl(ResourceMgr.ResType.SOUND_MAP, _sound_name, false, false);
    }

    public ulong Play3DEffect( string _sound_name )
    {
        return PlaySound_Impl(ResourceMgr.ResType.SOUND_MAP, _sound_name, false, true);
    }

    /// <summary>
    /// IsPlayAble runs first, so this returns 0 while effects are muted, at the count cap, or
    /// within the same-name window, even if the clip exists.
    /// </summary>
    public float GetSoundLength(ResourceMgr.ResType res_type, string _sound_name)
    {
        if (false == IsPlayAble(res_type, _sound_name))
            return 0.0f;

		UnityEngine.AudioClip temp_clip = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<AudioClip>(res_type, _sound_name);
        if (null == temp_clip)
            return 0.0f;

        return temp_clip.length;
    }

    /// <summary>
    /// Builds the pool from the prefab on first call, then takes one object under
    /// _effectSoundContainer; an object without a SoundObj is given back to the pool and null is
    /// returned.
    /// </summary>
    private SoundObj LoadSoundObject()
	{
		if (this.poolSoundComponent == null)
		{
            poolSoundComponent = new SelfPoolObject(OnReleasedpool);
			SoundObj soundobj = Singleton.Data.SingletonData<ResourceMgr>.Instance.LoadComponent<SoundObj>(ResourceMgr.ResType.SOUND_PREFAB, SOUND_COMPONENT_NAME);
            

			if( null != soundobj )
				poolSoundComponent.Init(soundobj.gameObject);
		}

		GameObject _load_gameobj = poolSoundComponent.Load(_effectSoundContainer, false);

        if (null != _load_gameobj)
        {
            SoundObj load_soundObj = _load_gameobj.GetComponent<SoundObj>();
            if (null != load_soundObj)
                return load_soundObj;

            poolSoundComponent.Unload(_load_gameobj);
        }

        return null;
    }
	/// <summary>
	/// Fires when the pool releases itself; clearing the field lets LoadSoundObject build a fresh
	/// pool.
	/// </summary>
	private void OnReleasedpool(SelfPoolObject _self)
	{
		poolSoundComponent = null;
	}

	/// <summary>
	/// spatialBlend 1 makes the source fully 3D and 0 makes it 2D. The volume is copied from
	/// _volume_Effect at start, so later changes to volume_Effect do not reach sounds already
	/// playing.
	/// </summary>
	private ulong PlaySound_Impl(ResourceMgr.ResType _res_type, string _sound_name, bool _is_loop, bool _is_3d_sound = false)
    {
        if (false == IsPlayAble(_res_type, _sound_name))
            return 0;

		UnityEngine.AudioClip temp_clip = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<AudioClip>(_res_type, _sound_name);
        if (null == temp_clip)
            return 0;
        
        SoundObj sound_obj = LoadSoundObject();
        if (null == sound_obj)
            return 0;
        
        sound_obj.soundTarget.spatialBlend = (_is_3d_sound == true) ? 1.0f : 0.0f;
        sound_obj.SoundName = _sound_name;
        sound_obj.gameObject.SetActive(true);
        sound_obj.callbackStop = FinishedEffectSound;
        sound_obj.transform.SetParent(_effectSoundContainer);
        sound_obj.volume = _volume_Effect;
        sound_obj.soundTarget.loop = _is_loop;
        sound_obj.Play(temp_clip);
        // Must follow Play, because Play is what gives mySerialID its new value.
        _playingSoundObjects.Add(sound_obj.mySerialID, sound_obj);

        return sound_obj.mySerialID;
    }
    
    /// <summary>
    /// Checks run in order: count cap, NONE type, mute or zero volume, empty name, then same-name
    /// throttling. For example, if "hit" started 0.1 s ago, its elapseSeconds of 0.1 is under 0.2,
    /// so a new "hit" is refused; at 0.25 s it is allowed.
    /// </summary>
    private bool IsPlayAble(ResourceMgr.ResType _res_type, string _fx_sound_name)
    {
        if (_playingSoundObjects.Count >= MAX_SOUND_PLAY_COUNT)
        {
            PrintDebug("[SoundMgr::Skiped] MAX_SOUND_PLAY_COUNT");
            return false;
        }

        if (ResourceMgr.ResType.NONE == _res_type)
        {
            PrintDebug("[SoundMgr::Skiped] ResourceMgr.ResType.NONE");
            return false;
        }
        
        if (_isMute_Effect || _volume_Effect <= 0.0f)
        {
            PrintDebug("[SoundMgr::Skiped] _isMute_Effect || _volume_Effect <= 0.0f");
            return false;
        }

        if (string.IsNullOrEmpty(_fx_sound_name))
        {
            PrintDebug("[SoundMgr::Skiped] _fx_sound_name");
            return false;
        }
        
        var enumerator = _playingSoundObjects.GetEnumerator();
        while (enumerator.MoveNext())
        {
            SoundObj value = enumerator.Current.Value;
            if (null == value)
                continue;

            // elapseSeconds is 0 from Play until SoundObj.Update first runs, so a sound started
            // this frame also counts.
            if (value.elapseSeconds < SAME_TIME_PLAY_LIMIT_SECONDS)
            {
                if(value.SoundName.Equals(_fx_sound_name))
                {
                    PrintDebug("[SoundMgr::Skiped] SAME_TIME_PLAY_LIMIT_SECONDS");
                    return false;
                }
            }
        }

        return true;
    }

    private void PrintDebug(string _format, params object[] _arg)
    {          
    }

    /// <summary>
    /// Set as each SoundObj's callbackStop and called from StopFinish while mySerialID still holds
    /// the ID, so the entry can be found and removed.
    /// </summary>
    private void FinishedEffectSound(SoundObj _sound_obj)
    {
        if (null != _sound_obj)
        {
            if (_playingSoundObjects.ContainsKey(_sound_obj.mySerialID))
                _playingSoundObjects.Remove(_sound_obj.mySerialID);

			poolSoundComponent.Unload(_sound_obj.gameObject);
		}
    }

    /// <summary>
    /// A null entry is dropped at once. Otherwise a looping sound with _is_release false fades out
    /// for 0.1 s before its callback removes it; with _is_release true it stops at once. Unknown
    /// IDs are ignored.
    /// </summary>
    public void StopEffectSound(ulong _serial_id, bool _is_release = false)
    {
        SoundObj sound_obj = null;
        if (_playingSoundObjects.TryGetValue(_serial_id, out sound_obj))
        {
            if (null == sound_obj)
                _playingSoundObjects.Remove(_serial_id);
            else
                sound_obj.Stop(_is_release);
        }
    }

    public void StopEffectSoundAll()
    {
        // Keys are copied because each stop can run FinishedEffectSound, which removes from the
        // dictionary; changing a Dictionary while enumerating it throws.
        ulong[] serial_array = _playingSoundObjects.Keys.ToArray<ulong>();
        if (null == serial_array)
            return;

        int nLen = serial_array.Length;
        for(int i=0; i<nLen; ++i)
        {
            // Passes release true so looping sounds stop without a fade.
            StopEffectSound(serial_array[i], true);
        }
    }
    #endregion //Sound Method

    #region BGM Method
    //현재 재생중인 Bgm 이름.
    public string CurBGMPath
    {
        get { return _curBGMPath; }
        private set { _curBGMPath = value; }
    }
    /// <summary>
    /// Setting this runs SetBGMMute, which saves the current path and unloads on mute, or reloads
    /// the saved path on unmute.
    /// </summary>
    public bool isMute_BGM
    {
        get { return _isMute_BGM; }
        set
        {
            if(_isMute_BGM != value)
            {
                _isMute_BGM = value;
                SetBGMMute(_isMute_BGM);
            }
        }
    }

    /// <summary>
    /// Applies at once to the music source.
    /// </summary>
    public float volume_BGM
    {
        get { return _volume_BGM; }
        set
        {
            if ( _volume_BGM != value )
            {
                _volume_BGM = value;
                SetBGMVolume(_volume_BGM);
            }
        }
    }
    
    /// <summary>
    /// An empty path stops music with no fade. The repeat flag is stored even when nothing new
    /// starts. While muted the request is dropped rather than reserved, so unmuting resumes the
    /// path saved when mute was set.
    /// </summary>
    public void PlayBGM( string _bgm_path, bool _bgm_repeat = true, float _fade_time = BGM_DEFAULT_FADE_TIME )
    {
        if(Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::PlayBGM(Bgm Repeat : {0}, isMuteBgm : {1}, curBgmPath : {2}, bgmpath : {3})",
            _bgm_repeat,
            _isMute_BGM,
            _curBGMPath,
            _bgm_path);
        }

        if (string.IsNullOrEmpty(_bgm_path))
        {
            StopBGM(0.0f);
            return;
        }

        _bgmRepeat = _bgm_repeat;

        if (false == _isMute_BGM && null != _bgmAudioSource && _curBGMPath != _bgm_path )
        {
            PlayNextBGM(_bgm_path, _fade_time);
        }
        
    }

    /// <summary>
    /// A null clip stops music with a 1-second fade. The request is skipped if the clip is already
    /// requested or already on the source.
    /// </summary>
    public void PlayBGM(AudioClip _bgm_clip, bool _bgm_repeat = true, float _fade_time = BGM_DEFAULT_FADE_TIME)
    {
        if (null == _bgm_clip)
        {
            StopBGM(1.0f);
            return;
        }

        _bgmRepeat = _bgm_repeat;
        if ( false == _isMute_BGM && null != _bgmAudioSource && _curBgmClip != _bgm_clip && _bgmAudioSource.clip != _bgm_clip)
        {
            PlayNextBGM(_bgm_clip, _fade_time);
        }
    }

    /// <summary>
    /// Paths and the requested clip are cleared at once, even while the fade still runs, so the
    /// same track can be requested again right away.
    /// </summary>
    public void StopBGM( float fadeTime = BGM_DEFAULT_FADE_TIME )
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::StopBGM");
        }

        if (null != _bgmAudioSource && null != _bgmAudioSource.clip )
        {
            OnFadeOutBGM(fadeTime, false);
        }
        _curBGMPath = _reservedBGMPath = string.Empty;
        _curBgmClip = null;
    }
    #endregion //BGM Method

    #region Custom Methods
    private void LoadSoundOption()
    {
        volume_BGM = GameOption.BGMVolume;
        volume_Effect = GameOption.FXSoundVolume;
    }
    #endregion //Custom Methods



    #region BGM Control
    /// <summary>
    /// Creates a 2D, non-autoplay source. SetBGMMute(false) here finds nothing reserved, so nothing
    /// starts.
    /// </summary>
    private void InitBGM()
    {
        GameObject BGM = new GameObject();
        if ( null != BGM )
        {
            BGM.name = "BGM";
            BGM.transform.SetParent(this.transform);
            _bgmAudioSource = BGM.AddComponent<AudioSource>();
            if ( null != _bgmAudioSource )
            {
                _bgmAudioSource.spatialBlend = 0.0f;
                _bgmAudioSource.playOnAwake = false;
                _bgmAudioSource.loop = true;
                SetBGMMute(_isMute_BGM);
                SetBGMVolume(_volume_BGM);
            }
        }
    }

    /// <summary>
    /// A repeated reservation of the same path is ignored, for example a second call during the
    /// same fade. With a clip assigned, the fade-out loads the reservation at its end; with none
    /// assigned, the reservation loads now.
    /// </summary>
    private void PlayNextBGM(string _bgm_path, float _fade_time)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::PlayNextBGM reservedBGMPath : {0}, bgmPath : {1}, fadeTime : {2}", _reservedBGMPath, _bgm_path, _fade_time);
        }

        if (_reservedBGMPath == _bgm_path)
            return;

        _reservedBGMPath = _bgm_path;
        if (_bgmAudioSource.clip)
            OnFadeOutBGM(_fade_time, true);
        else
            LoadReservedBGM();
    }

    /// <summary>
    /// After the fade, LoadReservedBGM finds no reserved path and falls through to
    /// LoadReservedClipBGM, which plays this clip.
    /// </summary>
    private void PlayNextBGM(AudioClip _bgm_clip, float _fade_time)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::PlayNextBGM _bgm_clip : {0}, fade_time : {1}", _bgm_clip, _fade_time);
        }

        if (_curBgmClip == _bgm_clip)
            return;

        _curBgmClip = _bgm_clip;
        if (_bgmAudioSource.clip)
            OnFadeOutBGM(_fade_time, true);
        else
            LoadReservedClipBGM();
    }

    /// <summary>
    /// Any running fade is cancelled so that only one coroutine drives the volume. A zero or
    /// negative time unloads and loads in the same call.
    /// </summary>
    private void OnFadeOutBGM(float _fade_time, bool loadNextBGM)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::OnFadeOutBGM fadeTime : {0} loadNextBgm : {1}", _fade_time, loadNextBGM);
        }

        if (null != _bgmFadeOutProcess)
        {
            StopCoroutine(_bgmFadeOutProcess);
            _bgmFadeOutProcess = null;
        }

        if (_fade_time <= 0.0f)
        {
            UnloadBGM();
            if (loadNextBGM)
                LoadReservedBGM();
            return;
        }

        _bgmFadeOutProcess = ProcessBGMFadeOut(_fade_time, loadNextBGM);
        StartCoroutine(_bgmFadeOutProcess);
    }

    /// <summary>
    /// The factor grows by deltaTime / _fade_time each frame. At 60 fps with a 1.0 s fade that is
    /// about 60 frames, clamped so the last step reaches 0 exactly. Scaled deltaTime means the
    /// length follows Time.timeScale. The volume left at 0 is restored by OnLoadCompleteBGM.
    /// </summary>
    private IEnumerator ProcessBGMFadeOut(float _fade_time, bool loadNextBGM)
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::ProcessBGMFadeOut fadeTime : {0} loadNextBgm : {1}", _fade_time, loadNextBGM);
        }

        float startValue = _bgmAudioSource.volume;
        float goalValue = 0.0f;
        float factor = 0.0f;

        while (factor < 1.0f)
        {
            factor += Time.deltaTime / _fade_time;
            factor = ExtendMath.Clamp01(factor);
            float curVolume = ExtendMath.Lerp(startValue, goalValue, factor);
            SetBGMVolume(curVolume);
            yield return null;
        }

        UnloadBGM();
        if (loadNextBGM)
            LoadReservedBGM();

        _bgmFadeOutProcess = null;
    }

    /// <summary>
    /// Preloads one clip by path into the single slot and replaces any earlier one; the name is
    /// kept only when the load succeeded.
    /// </summary>
    public void CacheBGM ( string path )
    {
        if(CachedBgmClip != null)
        {
        }

        CachedBgmClipName = string.Empty;
        CachedBgmClip = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<AudioClip>( ResourceMgr.ResType.SOUND_BGM_CLIP, path );
        if( CachedBgmClip != null )
        {
            CachedBgmClipName = path;
        }
    }

    /// <summary>
    /// A reserved path takes precedence and clears _curBgmClip. A failed load still reaches
    /// OnLoadCompleteBGM, which unloads the old clip and clears the reservation.
    /// </summary>
    private void LoadReservedBGM()
    {
        if ( false == string.IsNullOrEmpty(_reservedBGMPath) )
        {
            _curBgmClip = null;
            AudioClip temp_audio_clip = null;
            if( CachedBgmClipName == _reservedBGMPath )
            {
                temp_audio_clip = CachedBgmClip;
                CachedBgmClip = null;
                CachedBgmClipName = string.Empty;
            }
            else
            {
                temp_audio_clip = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<AudioClip>(ResourceMgr.ResType.SOUND_BGM_CLIP, _reservedBGMPath);
            }

            if (null == temp_audio_clip && Debug.isDebugBuild )
            {
                Debug.LogErrorFormat("SoundMgr::LoadReservedBGM Invalid bgm Error !! BGMPath : {0}", _reservedBGMPath);
            }
            
            OnLoadCompleteBGM(temp_audio_clip);
        }
        else
        {
            // No path is reserved, so the directly requested clip, if any, is replayed.
            if(null != _curBgmClip)
            { 
                LoadReservedClipBGM();
                _reservedBGMPath = string.Empty;
            }
        }
    }

    private void LoadReservedClipBGM()
    {
        if(null != _curBgmClip)
        {
            OnLoadCompleteBGM(_curBgmClip);
        }
    }

    /// <summary>
    /// Does nothing unless a clip is assigned; it stops playback, detaches the clip and clears the
    /// current path.
    /// </summary>
    private void UnloadBGM()
    {
        if (Debug.isDebugBuild)
        {
            Debug.LogFormat("SoundMgr::UnloadBGM");
        }

        if(null != _bgmAudioSource && null != _bgmAudioSource.clip)
        {
            if (Debug.isDebugBuild)
            {
                Debug.LogFormat("SoundMgr::UnloadBGM bgmAudioSource Clip Name : {0}", _bgmAudioSource.clip);
            }
            _bgmAudioSource.Stop();
            _bgmAudioSource.clip = null;
            _curBGMPath = string.Empty;
        }
    }

    /// <summary>
    /// The volume is reset to _volume_BGM because a fade may have left the source at 0. For a clip
    /// request the reserved path is empty, so _curBGMPath becomes empty.
    /// </summary>
    private void OnLoadCompleteBGM(AudioClip _bgmClip)
    {
        UnloadBGM();

        if ( null != _bgmClip)
        {
            if (Debug.isDebugBuild)
            {
                Debug.LogFormat("SoundMgr::OnLoadCompleteBGM Play BGM : {0}", _bgmClip.name);
            }

            _bgmAudioSource.loop = _bgmRepeat;
            _bgmAudioSource.clip = _bgmClip;
            _bgmAudioSource.Play();
        }

        SetBGMVolume(_volume_BGM);
        _curBGMPath = _reservedBGMPath;
        _reservedBGMPath = string.Empty;
    }
    
    /// <summary>
    /// Also sets AudioSource.mute. On mute, the current path moves into the reservation before
    /// UnloadBGM clears it.
    /// </summary>
    private void SetBGMMute(bool _is_mute)
    {
        if ( null != _bgmAudioSource )
        {
            _bgmAudioSource.mute = _is_mute;
            if(_is_mute)
            {
                _reservedBGMPath = _curBGMPath;
                UnloadBGM();
            }
            else
            {
                LoadReservedBGM();
            }
        }
    }
    
    /// <summary>
    /// Used per frame by the fade, so the _volume_BGM option is left unchanged while a fade runs.
    /// </summary>
    private void SetBGMVolume(float _value)
    {
        if (null != _bgmAudioSource)
        {
            _bgmAudioSource.volume = _value;
        }
    }
    #endregion //BGM Control
}
