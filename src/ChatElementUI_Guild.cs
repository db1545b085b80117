/*
 * Text widget for guild-name elements: InitElement writes the guild name in the element's colour
 * and sizes the transform to the text's preferred size. UpdateSize later clamps that size through
 * the base helper. It adds no right spacing after itself.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]	// string은 Text 객체로만 사용해야 함
public sealed class ChatElementUI_Guild : ChatElementUI
{
	Text _textTarget;

	public override float GetOffset_Right()
	{
		return 0f;
	}

	protected override ChatElementType GetFixedElementType()
	{
		return ChatElementType.Guild;
	}

	protected override void OnAwake()
	{
		_textTarget = GetComponent<Text>();

		SetFont(_textTarget);
	}

	protected override void InitElement()
	{
		_textTarget = GetComponent<Text>();
		if(null == _textTarget)
			return;

		_textTarget.text = chatElement.GetString();
		_textTarget.color = chatElement.elementColor;

		// The width set here is unclamped; the MaxWidth limit applies only when UpdateSize runs.
		float width = _textTarget.preferredWidth;
		elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
		elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _textTarget.preferredHeight);
	}
	
	protected override void ClearElement()
	{
	}

	protected override void UpdateSize()
	{
		SetSizeFromTarget(_textTarget);
	}

	public override Text GetText()
	{
		return _textTarget;
	}
}
