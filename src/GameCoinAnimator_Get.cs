/*
 * Flies a coin image along a spline from a start point to a target transform, then hides it and
 * reports completion. GetFromTo builds the path and arms a step machine that Update advances once
 * per frame. START_FLY starts the frame animation and shows the image, and FLYING moves the coin.
 * DONE stops the animation and invokes the callback, then READY idles.
 */
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class GameCoinAnimator_Get : MonoBehaviour
{
    protected enum InternalStep
    {
        READY = 0,

        START_FLY,
        FLYING,

        DONE,
    }

    public GameObject Coin;

    protected UIFrameAnimation _FrameImageAnim;
    protected Image _CoinImage;

    protected Transform trPosTo;
    protected CallbackEmpty _OnComplete;

    protected LTSpline _Spline;
    protected float _FlyTime;

    private const string ANIM_NAME_JUMP = "CoinAni_Jump";

    private InternalStep CurStep = InternalStep.READY;

    private Color ColHide = new Color(1.0f, 1.0f, 1.0f, 0.0f);

    void Awake()
    {
        _FrameImageAnim = Coin.GetComponent<UIFrameAnimation>();
        _CoinImage = Coin.GetComponent<Image>();
    }

    void Update()
    {
        UpdateStep();
    }

    public void GetFromTo(Vector3 vPosFrom, Transform trPosTo, CallbackEmpty OnComplete)
    {
        base.transform.position = vPosFrom;
        this.trPosTo = trPosTo;
        this._OnComplete = OnComplete;

        Vector3 vDownAdjust = -Vector3.up * Random.Range(-1.0f, 0.0f);
        Vector3 vLeftRightAdjust = Vector3.right * Random.Range(-0.1f, 0.1f);

        Vector3 vMovingDir =
            (Vector3.right * Random.Range(-0.5f, 0.5f) +
             Vector3.up * Random.Range(-1.0f, 0.0f)).normalized;

        // Start and target are doubled because LeanTween's LTSpline treats the first and last
        // points as control points. The middle point bends the path 0.3 units from the start,
        // never upward, since its y component is drawn from -1 to 0.
        _Spline = new LTSpline(new Vector3[]{
            vPosFrom,
            vPosFrom,
            vPosFrom + vMovingDir * 0.3f,
            trPosTo.position,
            trPosTo.position
        });

        CurStep = InternalStep.START_FLY;
    }

    public void SetDepth(int Depth)
    {
    }

    private void UpdateStep()
    {
        switch (CurStep)
        {
            case InternalStep.START_FLY:        UpdateStep_START_FLY(); break;
            case InternalStep.FLYING:           UpdateStep_FLYING(); break;
            case InternalStep.DONE:             UpdateStep_DONE(); break;
        }
    }

    private void UpdateStep_START_FLY()
    {
        _FrameImageAnim.Play();
        _FlyTime = 0.0f;

        _CoinImage.color = Color.white;

        CurStep = InternalStep.FLYING;
    }

    private void UpdateStep_FLYING()
    {
        _FlyTime += Time.deltaTime;

        if (MoveCoin())
        {
            CurStep = InternalStep.DONE;
            // The image becomes fully transparent on arrival; the callback follows on the next
            // frame in DONE.
            _CoinImage.color = ColHide;
        }
    }

    private void UpdateStep_DONE()
    {
        _FrameImageAnim.Stop();

        if (_OnComplete != null)
            _OnComplete();
        CurStep = InternalStep.READY;
    }


    private bool MoveCoin()
    {
        float Ratio = GetFlyRatio();
        Vector3 vCurPos = _Spline.point(Ratio);

        // The coin snaps to the target once the ratio reaches 0.9, which happens at _FlyTime 1.0
        // s, so the last tenth of the spline is never traced.
        if (Ratio < 0.9f)
        {
            base.transform.position = vCurPos;
            return false;
        }
        else
        {
            base.transform.position = trPosTo.position;
            return true;
        }
    }

    private float GetFlyRatio()
    {
        // Below fRatio 0.6 (the first 0.48 s) progress grows slowly and reaches 0.25. After that
        // it is fRatio - 0.35, which is continuous at 0.25. Example: _FlyTime 0.8 gives fRatio 1.0
        // and a ratio of 0.65.
        float fRatio = _FlyTime / 0.8f;
        if (fRatio < 0.6f)
        {
            return fRatio * 0.41666666f;
        }
        else
        {
            return Mathf.Clamp01(fRatio + 0.25f - 0.6f);
        }
    }


}
