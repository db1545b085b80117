/*
 * Base for gacha result popups: a subclass's Init stores the data and Animation and starts the
 * first clip, then Update tracks that clip every frame. When the elapsed time reaches the clip
 * length less 1.2 seconds, or the clip stops playing, StartAniText runs the subclass's StartAni a
 * single time, and once the clip stops Loop_Animation switches to the second clip. Value count-ups
 * run in a coroutine that steps the shown number from a previous to a current amount over
 * animStitch seconds through SetAniText. Clip names select UI sounds, and CloseSubWindow stops
 * everything and clears the timing state for the next open.
 */
using System.Collections;
using UnityEngine;

public class UIComponent_PopUp_Gacha : SubWindowBase
{
    /// <summary>
    /// Values double as indices into aniClipArray: element 0 is the opening clip and element 1 the
    /// loop clip.
    /// </summary>
    protected enum AnimationType
    {
        Start = 0,
        Loop = 1
    }
    
    /// <summary>
    /// Update returns at once while this is null or empty; the StarCard popup replaces it through
    /// SetAniClipArray.
    /// </summary>
    public AnimationClip[] aniClipArray;

    /// <summary>
    /// Handle of the running count-up coroutine; while it is set, Start_AniText ignores new
    /// requests.
    /// </summary>
    private IEnumerator _processAni;

    /// <summary>
    /// Latch that lets StartAniText call StartAni once per open; only CloseSubWindow clears it.
    /// </summary>
    private bool _isTextAni;

    /// <summary>
    /// Duration of a count-up in seconds, because the factor grows by deltaTime / animStitch each
    /// frame; the inspector range keeps the divisor above zero.
    /// </summary>
    [Range(0.1f, 15.0f)]
    public float animStitch = 1f;

    /// <summary>
    /// Cached trigger time for the text animation; 0 means not yet computed. A 3-second opening
    /// clip gives 3 - 1.2 = 1.8 seconds.
    /// </summary>
    private float _startAniLength = 0f;

    /// <summary>
    /// Seconds accumulated while isStartAni is true; reset only in CloseSubWindow.
    /// </summary>
    private float _tickTime = 0f;

    /// <summary>
    /// Id returned by PlaySound_UI.Play for a looping sound; 0 means nothing to stop.
    /// </summary>
    private ulong loop_sound_id;

    #region Property

    public Client_GachaData.GachaType gachaType { get; private set; }
    public Animation animation { get; protected set; }
    public Client_GachaData.GachaData gachaData { get; protected set; }
    /// <summary>
    /// True from Start_Animation until Loop_Animation; Update only runs its timing branch while it
    /// is true.
    /// </summary>
    public bool isStartAni { get; protected set; }
    
    #endregion // Property


    #region Function

    public UIComponent_PopUp_Gacha(Client_GachaData.GachaType _type) : base()
    {
        gachaType = _type;
    }

    /// <summary>
    /// Subclass hook that stores the data and Animation, fills its widgets and starts the opening
    /// clip.
    /// </summary>
    public virtual void Init(Client_GachaData.GachaData _data, Animation _animation) { }

    /// <summary>
    /// Subclass hook that shows one value; called for every count-up step and for the final value.
    /// </summary>
    protected virtual void SetAniText(long _value) { }

    /// <summary>
    /// Subclass hook fired through StartAniText when the opening clip is nearly done or has
    /// stopped.
    /// </summary>
    protected virtual void StartAni() { }

    /// <summary>
    /// Subclass hook run every frame before the opening-clip timing, provided clips exist.
    /// </summary>
    protected virtual void UpdateTime() { }

    
    /// <summary>
    /// Example with a 3-second opening clip: the text animation starts near 1.8 seconds, and at 3
    /// seconds the clip stops, so StartAniText is a no-op because of its latch and Loop_Animation
    /// clears isStartAni, ending this branch.
    /// </summary>
    void Update()
    {
        if (null == aniClipArray || 0 >= aniClipArray.Length) {
            return;
        }

        UpdateTime();
        if (isStartAni) {
            int index = (int)AnimationType.Start;

            // Computed on the first tracked frame rather than at field set-up, because the
            // Animation only arrives in Init.
            if (_startAniLength == 0) {
                _startAniLength = AnimationUtil.GetAniLength(animation, aniClipArray[index].name) - 1.2f;
            }

            _tickTime += Time.deltaTime;

            if (IsAniClipIndex(index)) {
                if (_startAniLength <= _tickTime)
                    StartAniText();
                if (!AnimationUtil.IsPlayingAnimation(animation, aniClipArray[index].name)) {
                    StartAniText();
                    Loop_Animation();
                }
            }
        }
    }

    /// <summary>
    /// Stops the clip, loop sound and count-up, and zeroes the latches and timers so the next Init
    /// recomputes the trigger time.
    /// </summary>
    public override void CloseSubWindow()
    {
        Stop_Animation();
        Stop_AniText();

        isStartAni = false;
        _isTextAni = false;

        _startAniLength = 0;
        _tickTime = 0f;
        base.CloseSubWindow();
    }

    /// <summary>
    /// Unlike IsAniClipIndex callers, this does not check the index, so it must lie inside
    /// aniClipArray.
    /// </summary>
    public bool IsPlayingAni(int _ani_index)
    {
        return AnimationUtil.IsPlayingAnimation(animation, aniClipArray[_ani_index].name);
    }

    /// <summary>
    /// StarCard calls this before Start_Animation so that the chosen set drives playback and
    /// Update.
    /// </summary>
    protected void SetAniClipArray(AnimationClip[] starcard_AniClipArray)
    {
        aniClipArray = starcard_AniClipArray;
    }

    /// <summary>
    /// Requires the Animation that Init stored; without a valid Start entry nothing plays and
    /// isStartAni stays false.
    /// </summary>
    protected void Start_Animation()
    {
        if (null == animation) {
            return;
        }

        // Rewinds every clip and stops any loop sound so a reopened popup plays from the
        // beginning.
        Reset_Animation();
        int index = (int)AnimationType.Start;
        if (IsAniClipIndex(index)) {
            AnimationUtil.PlayAnimation(animation, aniClipArray[index].name, aniClipArray[index].wrapMode, 1f);
            PlayAniSound(aniClipArray[index].name);
            isStartAni = true;
        }
    }

    /// <summary>
    /// Clearing isStartAni here is what stops Update from re-running the opening-clip checks.
    /// </summary>
    public void Loop_Animation()
    {
        int index = (int)AnimationType.Loop;
        if (IsAniClipIndex(index)) {
            AnimationUtil.PlayAnimation(animation, aniClipArray[index].name, aniClipArray[index].wrapMode, 1f);
            PlayAniSound(aniClipArray[index].name);
            isStartAni = false;
        }
    }

    protected void Stop_Animation()
    {
        if (null == animation) {
            return;
        }
        AnimationUtil.StopAnimation(animation);
        StopAniSound();
    }

    protected void Reset_Animation()
    {
        if (null == animation) {
            return;
        }

        if (null != aniClipArray && 0 < aniClipArray.Length) {
            // Calls ResetAni on every clip name, so each entry must be non-null.
            for (int i = 0, n = aniClipArray.Length; i < n; i++) {
                AnimationUtil.ResetAni(animation, aniClipArray[i].name);
            }
        }

        StopAniSound();
    }

    /// <summary>
    /// Repeated calls from Update stay harmless because _isTextAni is set after the first.
    /// </summary>
    public void StartAniText()
    {
        if (!_isTextAni) {
            StartAni();
            _isTextAni = true;
        }
    }

    protected bool IsAniClipIndex(int _index)
    {
        return null != aniClipArray && 0 <= _index && _index < aniClipArray.Length;
    }

    /// <summary>
    /// Unity cannot start a coroutine on an inactive GameObject, so the call is dropped instead; a
    /// request while one count-up runs is also dropped.
    /// </summary>
    protected void Start_AniText(long _prev_value, long _cur_value, float _delay_time = 0f)
    {
        if (false == gameObject.activeInHierarchy) {
            return;
        }

        if (null == _processAni) {
            _processAni = OnProcess_AniText(_prev_value, _cur_value, _delay_time);
            StartCoroutine(_processAni);
        }
    }

    protected void Stop_AniText()
    {
        if (null != _processAni) {
            StopCoroutine(_processAni);
            _processAni = null;
        }
    }

    /// <summary>
    /// Example: prev 100, cur 600, animStitch 1 shows 350 at half a second and ends on 600. Waits
    /// _delay_time first.
    /// </summary>
    protected IEnumerator OnProcess_AniText(long _prev_value, long _cur_value, float _delay_time)
    {
        yield return new WaitForSeconds(_delay_time);

        // A current value at or below the previous one gives 0, so the number never runs downward
        // and jumps to _cur_value at the end.
        long addValue = (_prev_value < _cur_value) ? (_cur_value - _prev_value) : 0;
        float _factor = 0f;

        while (_factor < 1f) {
            _factor += Time.deltaTime / animStitch;
            _factor = ExtendMath.Clamp01(_factor);
            // The cast truncates, so intermediate values round toward the previous amount.
            long prevValue = _prev_value + (long)(addValue * _factor);

            SetAniText(prevValue);
            
            yield return null;

        }
        // Final exact value, since truncation may leave the last step short of it.
        SetAniText(_cur_value);        
        // Clearing the handle lets a later Start_AniText start a new count-up.
        _processAni = null;
    }

    /// <summary>
    /// Matches the clip name against fixed names; only three looping variants store an id, while
    /// other names play nothing and leave loop_sound_id at 0.
    /// </summary>
    protected void PlayAniSound(string aniname)
    {
        // Cleared before matching so only a looping sound started by this call is remembered.
        loop_sound_id = 0;
        if(aniname == "Gacha_ItemDrop_1st_Gold")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_GOLD, false);
        }
        else if (aniname == "Gacha_ItemDrop_1st_Gold_Loop")
        {
            loop_sound_id = PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_GOLD_LOOP, true);
        }
        else if (aniname == "Gacha_ItemDrop_Character")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_CHARACTER, false);
        }
        else if (aniname == "Gacha_ItemDrop_Character_Loop")
        {
        }
        else if (aniname == "Gacha_ItemDrop_Character_Item")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_ITEM, false);
        }
        else if (aniname == "Gacha_ItemDrop_Character_Item_Loop")
        {
            loop_sound_id = PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_ITEM_LOOP, true);
        }
        else if (aniname == "Gacha_ItemDrop_Dia")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_DIA, false);
        }
        else if (aniname == "Gacha_ItemDrop_Dia_Loop")
        {
        }
        else if (aniname == "Gacha_ItemDrop_Dice")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_DICE, false);
        }
        else if (aniname == "Gacha_ItemDrop_Dice_Loop")
        {
        }
        else if (aniname == "Gacha_ItemDrop_StarCard")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_STARCARD, false);
        }
        else if (aniname == "Gacha_ItemDrop_StarCard_Loop")
        {
            loop_sound_id = PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_STARCARD_LOOP, true);
        }
        else if (aniname == "Gacha_ItemDrop_Royal_StarCard")
        {
            PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_ROYAL_STARCARD, false);
        }
        else if (aniname == "Gacha_ItemDrop_Royal_StarCard_Loop")
        {
            loop_sound_id = PlaySound_UI.Play(PlaySound_UI.UISoundType.LOBBY_GACHA_OPENBOX_ROYAL_STARCARD_LOOP, true);
        }
        
    }

    void StopAniSound()
    {
        // An id of 0 means no looping sound was recorded, so nothing is stopped.
        if(loop_sound_id > 0)
        {
            PlaySound_UI.Stop(loop_sound_id);
        }
    }

    #endregion // Function
}
