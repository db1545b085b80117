using UnityEngine;

/// <summary>
/// Fades the window in while it grows to full size, and fades it out on close.
/// </summary>
public class OpenWindowAnimator_AlphaSize : WindowAnimator
{
	static readonly Vector3 SMALL_SCALE = new Vector3(0.9f, 0.9f, 1f);

	CanvasGroup Group
	{
		get
		{
			CanvasGroup group = GetComponent<CanvasGroup>();
			return (null != group) ? group : gameObject.AddComponent<CanvasGroup>();
		}
	}

	protected override LTDescr MakeOpenTween()
	{
		Group.alpha = 0f;
		transform.localScale = SMALL_SCALE;
		LeanTween.scale(gameObject, Vector3.one, ANI_TIME).setEase(LeanTweenType.easeOutQuad);
		return LeanTween.alphaCanvasGroup(gameObject, 1f, ANI_TIME);
	}

	protected override LTDescr MakeCloseTween()
	{
		return LeanTween.alphaCanvasGroup(gameObject, 0f, ANI_TIME * 0.5f);
	}

	protected override void ResetAni()
	{
		Group.alpha = 1f;
		transform.localScale = Vector3.one;
	}
}
