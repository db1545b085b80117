/*
 * Drives a gauge built from any of a slider, a fill image and a marker line, plus an optional
 * cur/max text, all moved together by SetRatio. Init sets the final ratio at once, Init_Ani runs a
 * coroutine that fills the bar, possibly through several full bars, or empties it, and
 * Init_AniBarAndText animates bar and text from a previous value to a new one. Each entry point
 * calls Clear first to stop any running coroutine, and finished animations invoke eventEndAni,
 * which is dropped on disable.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Text;
using RenneRa;
using RenneRa.Window;
using UnityEngine.UI;

/// <summary>
/// 게이지 바 컴포넌트 (ex. hp, exp...)
/// 슬라이더, 게이지바, 라인, 밸류
/// </summary>
public class UIComponent_ProgressBar : MonoBehaviour
{
    #region /**@ 프로퍼티 */
    public Slider slider;
    public Image gageBarImage;
    public RectTransform gageLineRect;
    public Text valueText;
    public Action eventEndAni;
    
    private RectTransform _lineParentRect;

	private IEnumerator ProcessAniBar = null;
	private IEnumerator ProcessAniTextBar = null;
    /// <summary>
    /// Duration in seconds of the running animation, taken from the call's argument or, when that
    /// is zero or less, from AnimStitch.
    /// </summary>
    private float _animStitch = 0;
    [RangeAttribute(0.1f, 15f)]
    [SerializeField]
	private float AnimStitch = 1f;
    #endregion

    #region /**@ public 함수 */
    #region /**@ 오브젝트 종료 처리 */

	void OnDisable()
	{
		// The end handler is dropped here, so a caller must set it again after the object is
		// re-enabled.
		Clear();

        // 종료문 널처리
        if (null != eventEndAni) eventEndAni = null;
	}
    #endregion

    #region /**@ 순간변화 게이지바 */

    /// <summary>
    /// 순간변화 게이지바
    /// 애니메이션 없이 최종값으로 게이지바를 바로 설정한다.
    /// </summary>
    /// <param name="_cur_value"> 현재 값 </param>
    /// <param name="_max_value"> 최대 값 </param>
    public void Init(double _cur_value, double _max_value)
    {
        Clear();

        // 텍스트 값 설정
        SetValueText(_cur_value, _max_value);

        // 게이지 바 설정
        if (_cur_value <= _max_value)
        {
            // Reached only when cur is at most max; a larger value leaves the bar as it was while
            // the text still shows it. E.g. 30 of 100 sets 0.3.
            float ratio = (float)(_cur_value / _max_value);
            SetRatio(ratio);
        }
    }
    #endregion

    #region /**@ 변화 포함 게이지바 */
    /// <summary>
    /// 변화 포함 게이지바
    /// 게이지 경험치는 즉시 설정하지 않고 애니메이션 연출을 한다.
    /// </summary>
    /// <param name="_cur_value">현재 값</param>
    /// <param name="_max_value">최대 값</param>
    /// <param name="_is_fill">채울것인가 아닌가(빌것인가)</param>
	/// <param name="_anim_stitch">연출 시간</param>
	public void Init_Ani(double _cur_value, double _max_value, bool _is_fill = true, float _anim_stitch = 0)
    {
        Clear();

        _animStitch = (0f < _anim_stitch) ? _anim_stitch : AnimStitch;

        // 최대 횟수 설정 [1 => 다 채운 상황] [0 => 아직 다 채우지 못한 상황]
        int maxGageCount = (_cur_value <= _max_value) ? 0 : (int)(_cur_value/ _max_value);

        // 시작 비율 설정
        float ratio = (0 < maxGageCount) ? (float)((_cur_value % _max_value) / _max_value) : (float)(_cur_value / _max_value);

        // 텍스트 값 설정
        SetValueText(_cur_value, _max_value);

        // 바 애니메이션
        if (null == ProcessAniBar)
        {
            // maxGageCount is how many full bars the value holds beyond the maximum and ratio the
            // leftover fraction; e.g. 250 of 100 gives 2 and 0.5, while 80 of 100 gives 0 and 0.8.
            // Emptying uses only the ratio.
            ProcessAniBar = _is_fill ? OnProcess_AniBar_Fill(maxGageCount, ratio) : OnProcess_AniBar_Empty(ratio);
            StartCoroutine(ProcessAniBar);
        }
    }

    /// <summary>
    /// 필요시 이 메서드를 복붙해서 애니메이션을 따로 설정해서 사용하고, 마지막에 개별로 Init(표면상 최종 적용될 값)을 하도록
    /// </summary>
    public void Init_AniBarAndText(double _prev_value, double _add_value, double _max_value, float _anim_stitch = 0)
    {
        Init(_prev_value, _max_value);

        _animStitch = (0f < _anim_stitch) ? _anim_stitch : AnimStitch;


        // The coroutine starts only on an object active in the hierarchy, since StartCoroutine
        // fails on an inactive one; the bar then just shows the previous value.
        if (true == this.gameObject.activeInHierarchy && null == ProcessAniTextBar)
        {
            ProcessAniTextBar = OnProcess_AniBarAndText(_prev_value, _add_value, _max_value);
            StartCoroutine(ProcessAniTextBar);
        }

    }


    IEnumerator OnProcess_AniBarAndText(double _prev_value, double _add_value, double _max_value)
    {
        // value 
        double allValue = _prev_value + _add_value;

        // value를 문제없이 표시하기 위한 비율 다시 계산
        float prevRatio = (float)(_prev_value / _max_value);
        // A previous ratio of 1 or more restarts from 0 and the end is capped at 1; e.g. prev 50,
        // add 30, max 100 animates 0.5 to 0.8.
        prevRatio = (1 <= prevRatio) ? 0 : prevRatio;

        float endRatio = (float)(allValue / _max_value);
        endRatio = (1 <= endRatio) ? 1 : endRatio;

        // ratio is the span to cover, so covering it takes _animStitch seconds; when the start is
        // not below the end the span becomes 1 and the loop body does not run.
        float ratio = (prevRatio < endRatio) ? endRatio - prevRatio : 1;
        long prevValue = 0;

        float factor = prevRatio;

        while (factor < endRatio)
        {
            factor = factor + (ratio * (Time.deltaTime / _animStitch));
            factor = ExtendMath.Clamp01(factor);

            // The shown value is truncated to a whole number each frame.
            prevValue = (long)(_prev_value + (_add_value * factor));

            SetValueText(prevValue, _max_value);
            SetRatio(factor);
            yield return null;
        }

        // Init writes the exact final value and text once the loop ends.
        Init(allValue, _max_value);
        EndAni();
    }


    IEnumerator OnProcess_AniBar_Fill(int maxGageCount, float _ratio)
    {
        int _maxCount = maxGageCount;

        float _endRatio = GetEndRatio_Fill(_maxCount, _ratio);
        float _factor = 0;        
        bool _isEndAni = false;		

        while (_factor < _endRatio && false == _isEndAni)
        {
            // Speed is the total distance, full bars plus remainder, per _animStitch, so the whole
            // fill takes about that long; e.g. 2 and 0.5 sweeps two full bars, then one to 0.5.
            _factor = _factor + ((_ratio + maxGageCount) * (Time.deltaTime / _animStitch));
            _factor = ExtendMath.Clamp01(_factor);

            SetRatio(_factor);

            // Reaching the target while full bars remain counts one down and restarts from 0; the
            // target becomes the remainder when none remain, and reaching it ends the loop with
            // the bar left at that fill.
            if (_endRatio <= _factor)
            {
                if (0 < _maxCount)
                {
                    _maxCount--;
                }
                else
                {
                    _isEndAni = true;
                }

                _endRatio = GetEndRatio_Fill(_maxCount, _ratio);
                _factor = 0;
            }			
            yield return null;
        }		
        EndAni();
    }

	IEnumerator OnProcess_AniBar_Empty( float _ratio)
	{
		float _factor = 1.0f;
		bool _isEndAni = false;

		while (0 < _factor && false == _isEndAni)
		{
            // A ratio of zero or less is treated as 1 so the bar still drains; the bar drains from
            // full at ratio per _animStitch, e.g. ratio 0.5 with 1 second takes 2 seconds.
            _ratio = (0 >= _ratio) ? 1 : _ratio;
            _factor = _factor - (_ratio *(Time.deltaTime / _animStitch));
            _factor = ExtendMath.Clamp01(_factor);

			SetRatio(_factor);
			yield return null;
		}
		
		EndAni();
	}
	private void EndAni()
	{
		// Clear runs before the callback, so a handler that starts a new animation is not stopped
		// by it.
		Clear();
	    if (null != eventEndAni) eventEndAni();
	}
    #endregion
	#region /**@ 지원 함수들 */
    #region /**@ 텍스트 지원 함수들 */

    private void SetValueText(double _cur, double _max)
    {
        if (null != valueText)
        {
            StringBuilder strBuild = new StringBuilder();
            strBuild.AppendFormat("{0}/{1}", _cur, _max);
            valueText.text = strBuild.ToString();
        }
    }
    #endregion

    #region /**@ 바 지원 함수들 */
    public void SetRatio(float _ratio)
    {
        // 바
        if (null != gageBarImage) Helper_UI.SetImageFillAmount(gageBarImage, _ratio);

        // 슬라이더
        if (null != slider) Helper_UI.SetSliderValue(slider, _ratio);

        // 라인
        SetLinePosition(_ratio);
    }
	
    private void SetLinePosition(float _ratio)
    {
        if (null == gageLineRect) return;

        // The line is hidden at zero fill; otherwise it sits at ratio times the parent width, e.g.
        // 0.25 of a 400-wide parent gives x 100.
        bool is_active = (0 < _ratio) ? true : false;

        Helper_UI.SetActive(gageLineRect, is_active);

        if (false == is_active) return;

        // The parent RectTransform is looked up on first use and cached.
        if (null == _lineParentRect) _lineParentRect = gageLineRect.transform.parent.GetComponent<RectTransform>();

        Vector2 temp = Vector2.zero;
        temp.x = _lineParentRect.rect.width * _ratio;
        gageLineRect.anchoredPosition = temp;
    }

    private float GetEndRatio_Fill(int _max_count, float _ratio)
    {
        return (0 < _max_count) ? 1.0f : _ratio;
    }
    #endregion
	#region /**@ 공통 지원함수들 */

	/// <summary>
	/// 컴포넌트 초기화
	/// </summary>
	public void Clear()
	{
		// References are nulled after stopping because Init_Ani and Init_AniBarAndText only start
		// a coroutine while their reference is null.
		if (null != ProcessAniBar)
		{
			StopCoroutine(ProcessAniBar);
			ProcessAniBar = null;
		}

		if( null != ProcessAniTextBar)
		{
			StopCoroutine(ProcessAniTextBar);
			ProcessAniTextBar = null;
		}
	}
    #endregion
	#endregion
	#endregion
}
