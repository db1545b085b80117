using UnityEngine;

/// <summary>
/// Pops the window out from a smaller size on open and shrinks it on close.
/// </summary>
public class OpenWindowAnimator_Default : WindowAnimator
{
	static readonly Vector3 SMALL_SCALE = new Vector3(0.8f, 0.8f, 1f);

	protected override LTDescr MakeOpenTween()
	{
		transform.localScale = SMALL_SCALE;
		return LeanTween.scale(gameObject, Vector3.one, ANI_TIME).setEase(LeanTweenType.easeOutBack);
	}

	protected override LTDescr MakeCloseTween()
	{
		return LeanTween.scale(gameObject, SMALL_SCALE, ANI_TIME * 0.5f);
	}

	protected override void ResetAni()
	{
		transform.localScale = Vector3.one;
	}
}
