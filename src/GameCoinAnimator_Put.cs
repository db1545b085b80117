/*
 * Moves a coin along a spline from a source transform's current position to a fixed world point
 * and reports completion. It uses the same per-frame step machine and easing as the Get animator,
 * but the image stays visible at the end.
 */
using UnityEngine;
using common.def;

public class GameCoinAnimator_Put : MonoBehaviour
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

    protected Vector3 vPosTo;
    protected Vector3 vPosFrom;
    protected Vector3 vMovingDir;
    protected CallbackEmpty _OnComplete;

    protected LTSpline _Spline;
    protected float _FlyTime;

    private const string ANIM_NAME_JUMP = "CoinAni_Jump";

    private InternalStep CurStep = InternalStep.READY;

    void Awake()
    {
        _FrameImageAnim = Coin.GetComponent<UIFrameAnimation>();
    }

    void Update()
    {
        UpdateStep();
    }

    public void PutTo(Transform trFromPos, Vector3 vToPos, CallbackEmpty OnComplete)
    {
        // The source transform is sampled once here, so later movement of trFromPos does not
        // change the path.
        base.transform.position = trFromPos.position;
        vPosFrom = trFromPos.position;
        vPosTo = vToPos;
        this._OnComplete = OnComplete;

        Vector3 vPutMoveDir = (Vector3.right * Random.Range(-0.5f, 0.5f) + Vector3.up * Random.Range(-1.0f, 0.0f)).normalized;

        // Start and end are doubled as the spline's end control points; the middle point sets the
        // initial bend.
        _Spline = new LTSpline(new Vector3[]{
            vPosFrom,
            vPosFrom,
            vPosFrom + vPutMoveDir * 0.3f,
            vPosTo,
            vPosTo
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

        CurStep = InternalStep.FLYING;
    }

    private void UpdateStep_FLYING()
    {
        _FlyTime += Time.deltaTime;

        if (MoveCoin())
        {
            CurStep = InternalStep.DONE;
        }
    }

    private void UpdateStep_DONE()
    {
        // Completion runs one frame after arrival; the step then returns to READY, so Update idles
        // until the next PutTo.
        _FrameImageAnim.Stop();

        if (_OnComplete != null)
            _OnComplete();

        CurStep = InternalStep.READY;
    }


    private bool MoveCoin()
    {
        float Ratio = GetFlyRatio();
        Vector3 vCurPos = _Spline.point(Ratio);

        // The ratio reaches 0.9 at _FlyTime 1.0 s (fRatio 1.25), after which the coin is placed
        // exactly on vPosTo.
        if (Ratio < 0.9f)
        {
            base.transform.position = vCurPos;
            return false;
        }
        else
        {
            base.transform.position = vPosTo;
            return true;
        }
    }

    private float GetFlyRatio()
    {
        // Example: _FlyTime 0.24 gives fRatio 0.3, which is in the slow phase and returns 0.125.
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
