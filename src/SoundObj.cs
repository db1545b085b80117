/*
 * Wraps one pooled AudioSource for a single effect sound. Play assigns a fresh serial ID and a
 * deadline: clip length plus 0.5 s, or 10 s for loops. Update stops the sound once that deadline
 * passes. Looping sounds fade in and out over 0.1 s. StopFinish reports the end through
 * callbackStop so the owner can release the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundObj : MonoBehaviour
{
    #region Member-Variables
    /// <summary>
    /// Real IDs start at 1 because makeSoundID pre-increments.
    /// </summary>
    public const ulong INVALID_SOUND_SERIAL = 0L;

    public Action<SoundObj> callbackStop = null;

    public AudioSource soundTarget = null;
    
    private string _soundname;
    
    private bool _playing = false;

    private float _startTime = 0.0f;
    
    private float _expireTime = 0.0f;

    /// <summary>
    /// Public so that the manager can throttle repeats; it is updated each frame in Update.
    /// </summary>
    public float elapseSeconds;
    
    private const float _maxElapseTime = 10.0f;
    
    private const float _loopFadeInoutTime = 0.1f;

    private IEnumerator _fadeInProcess = null;

    private IEnumerator _fadeOutProcess = null;

    private ulong _mySerialID = 0L;
    #endregion

    #region Static-Methods
    private static ulong _lastSoundID = 0L;

    private static ulong makeSoundID
    {
        get { return ++_lastSoundID; }
    }
    
    public static void ResetSoundSerial()
    {
        _lastSoundID = 0L;
    }
    #endregion

    #region Properties
    public string SoundName
    {
        get { return _soundname; }
        set { _soundname = value; }
    }

    public ulong mySerialID
    {
        get { return _mySerialID; }
    }

    public float volume
    {
        get
        {
            return soundTarget.volume;
        }
        set
        {
            soundTarget.volume = value;
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// A null clip clears the source and leaves the object idle with no new ID. For a 2.0 s
    /// non-looping clip the deadline is start + 2.5 s; realtimeSinceStartup ignores timeScale. The
    /// fade-in targets the current volume, so volume must be set before this call.
    /// </summary>
    public void Play( AudioClip _audio_clip )
    {
        soundTarget.clip = _audio_clip;
        if (null != _audio_clip)
        {
            _mySerialID = makeSoundID;

			float _extends = soundTarget.loop ? _maxElapseTime : _audio_clip.length + 0.5f;
			_startTime = Time.realtimeSinceStartup;
			_expireTime = _startTime + _extends;
            elapseSeconds = 0.0f;

            _playing = true;

            if (soundTarget.loop)
            {
                if (null != _fadeInProcess)
                    StopCoroutine(_fadeInProcess);

                if (null != _fadeOutProcess)
                    StopCoroutine(_fadeOutProcess);

                _fadeInProcess = OnFadeIn();
                StartCoroutine(_fadeInProcess);
            }
            
			soundTarget.Play();
		}
    }

    /// <summary>
    /// The _playing guard turns repeated calls into no-ops. Only a looping sound with _is_release
    /// false fades before finishing.
    /// </summary>
    public void Stop(bool _is_release = false)
    {
        if (_playing)
        {
            _playing = false;

            if ( null != soundTarget && soundTarget.loop && false == _is_release )
            {
                if (null != _fadeInProcess)
                    StopCoroutine(_fadeInProcess);

                if (null != _fadeOutProcess)
                    StopCoroutine(_fadeOutProcess);

                _fadeOutProcess = OnFadeOut();
                StartCoroutine(_fadeOutProcess);
            }
            else
            {
                StopFinish();
            }
        }
    }

    private void StopFinish()
    {
		if (null != soundTarget.clip)
		{
			soundTarget.Stop();
			soundTarget.clip = null;
		}

        // Runs before the ID is cleared so that the owner can still look itself up by mySerialID.
        if (null != callbackStop)
            callbackStop(this);

        _mySerialID = 0L;
    }

    private IEnumerator OnFadeIn()
    {
        float startValue = 0.0f;
        float goalValue = volume;
        
        volume = startValue;

        float factor = 0.0f;
        while (factor < 1.0f)
        {
            factor += Time.deltaTime / _loopFadeInoutTime;
            factor = ExtendMath.Clamp01(factor);
            float curVolume = ExtendMath.Lerp(startValue, goalValue, factor);
            volume = curVolume;
            yield return null;
        }

        _fadeInProcess = null;
    }

    private IEnumerator OnFadeOut()
    {
        float startValue = volume;
        float goalValue = 0.0f;
        
        float factor = 0.0f;
        while (factor < 1.0f)
        {
            factor += Time.deltaTime / _loopFadeInoutTime;
            factor = ExtendMath.Clamp01(factor);
            float curVolume = ExtendMath.Lerp(startValue, goalValue, factor);
            volume = curVolume;
            yield return null;
        }

        _fadeOutProcess = null;

        StopFinish();
    }


    #endregion

    #region MonoBehaviour
    /// <summary>
    /// Clearing callbackStop here means a later StopFinish no longer reports to the previous owner.
    /// </summary>
    void OnDisable ()
    {   
        _playing = false;
        callbackStop = null;
        soundTarget.clip = null;
	}

    void Update ()
    {
        if (_playing)
        {
            float now = Time.realtimeSinceStartup;
            elapseSeconds = now - _startTime;
            // For looping sounds this fades them out after 10 s, because Stop is called without
            // release.
            if (_expireTime <= now)
            {
                Stop();
            }
        }
    }

    #endregion //MonoBehaviour
}
