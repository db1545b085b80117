/*
 * Delays a button's click until a press-and-release scale animation finishes. OnPointerClick
 * starts a tween to Pressed_Scale, and its completion starts one back to Normal_Scale. That second
 * completion hands the stored pointer event to the base Button, so onClick listeners run. Clicks
 * within 500 ms of the last accepted click are dropped.
 */
using System;
using common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIButton : Button
{
	public PlaySound_UI.UISoundType SndClick = PlaySound_UI.UISoundType.BUTTON_CLICK_DEFAULT;

	public float Scale_Tween_Duration;

	public Vector3 Normal_Scale = Vector3.one;

	public Vector3 Pressed_Scale = Vector3.one;

	/// <summary>
	/// Static, so the 500 ms window is shared by every UIButton: after any accepted click, all
	/// buttons ignore clicks for half a second.
	/// </summary>
	private static DateTime NowTime;

	private PointerEventData EventData;

	private LTDescr TweenScale;

	public override void OnPointerClick(PointerEventData eventData)
	{
		if (!base.interactable)
		{
			return;
		}
		double totalMilliseconds = new TimeSpan(DateTime.Now.Ticks - NowTime.Ticks).TotalMilliseconds;
		if (totalMilliseconds < 500.0)
		{
			return;
		}
		Animation_Pressed();
		EventData = eventData;
		NowTime = DateTime.Now;
		UIComponent_TooltipTarget.HideTooltip();
		PlaySound_UI.Play(SndClick, false);
	}

	private void Animation_Pressed()
	{
		if (TweenScale != null)
		{
			TweenScale.cancel();
			TweenScale = null;
		}
		TweenScale = LeanTween.scale(base.transform.gameObject, Pressed_Scale, Scale_Tween_Duration);
		TweenScale.setOnComplete(Animation_Normal);
	}

	private void Animation_Normal()
	{
		if (TweenScale != null)
		{
			TweenScale.cancel();
			TweenScale = null;
		}
		TweenScale = LeanTween.scale(base.transform.gameObject, Normal_Scale, Scale_Tween_Duration);
		TweenScale.setOnComplete(Animation_Complete);
	}

	private void Animation_Complete()
	{
		if (TweenScale != null)
		{
			TweenScale.cancel();
			TweenScale = null;
		}
		if (base.onClick == null)
		{
			log.error("Animation_Complete() ==> hahahahahaha");
		}
		// Listeners fire here, roughly two Scale_Tween_Duration after the click.
		base.OnPointerClick(EventData);
	}

	public void SetButtonColor(bool is_enabled)
	{
		Image component = GetComponent<Image>();
		if (component != null)
		{
			component.color = (is_enabled ? base.colors.normalColor : base.colors.disabledColor);
		}
	}
}
