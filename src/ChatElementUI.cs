/*
 * Base widget for a single chat element: it binds a ChatElement to a RectTransform under a
 * ChatElementGroupUI and leaves the content to subclasses. Init attaches and resets the transform,
 * then runs the subclass's InitElement only when the data type matches the widget type. Align
 * later calls UpdateSize, which subclasses implement with the SetSizeFromTarget helpers that clamp
 * the size to MaxWidth.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
[DisallowMultipleComponent]
public abstract class ChatElementUI : MonoBehaviour
{
	public ChatElement chatElement { get; private set; }
	public common.net.msg.game.chat_data_type.id chatDataType { get; private set; }
	public ChatElementType chatElementType { get { return ((chatElement != null) ? chatElement.elementType : ChatElementType.Unknown); } }
	public RectTransform elementTransform { get; private set; }
	public ChatElementGroupUI parentChatGroup { get; private set; }
	protected float MaxWidth { get; private set; }

	/// <summary>
	/// OnAwake runs before elementTransform is assigned, so subclass OnAwake code must not use
	/// elementTransform.
	/// </summary>
	void Awake()
	{
		OnAwake();
		elementTransform = GetComponent<RectTransform>();
	}

	public void Init(ChatElement _element, ChatElementGroupUI _parent_group, float _max_width, common.net.msg.game.chat_data_type.id _chatDataType)
	{
		// Does nothing when the same element, group and width are passed again; chatDataType is
		// only updated when one of them differs.
		if(chatElement != _element || parentChatGroup != _parent_group || _max_width != MaxWidth)
		{
			Clear();
			chatElement = _element;
			parentChatGroup = _parent_group;
			chatDataType = _chatDataType;
			
			if(chatElement != null && null != parentChatGroup)
			{
				parentChatGroup = _parent_group;
				MaxWidth = _max_width;
				elementTransform.SetParent(parentChatGroup.groupTransform);
				elementTransform.localScale = Vector3.one;
				elementTransform.localRotation = Quaternion.identity;
				// sizeDelta is zeroed so a size left from earlier use of a pooled widget does not
				// carry into the new measurement.
				elementTransform.sizeDelta = Vector3.zero;
				elementTransform.anchoredPosition3D = Vector3.zero;
				
				if(chatElement.elementType == GetFixedElementType())
				{
					InitElement();
				}
				else
				{
					// On a type mismatch the widget stays attached but InitElement is not run, and
					// the error is logged only in debug builds.
					if(Debug.isDebugBuild)
						Debug.LogError(string.Concat("invalid chatElementType. ui = ", GetFixedElementType().ToString(), ", data = ", chatElement.elementType.ToString()));
				}
			}
		}
	}

	/// <summary>
	/// Only stores the limit; it takes effect on the next Align.
	/// </summary>
	public void SetSizeMaxWidth(float maxWithValue)
	{
		MaxWidth = maxWithValue;
	}

	public void Clear()
	{
		parentChatGroup = null;

		if(chatElement != null)
		{
			ClearElement();
			chatElement = null;
		}
	}

	public void Align()
	{
		if(chatElement != null && null != elementTransform)
		{
			UpdateSize();
		}
	}

	public abstract float GetOffset_Right();
	protected abstract ChatElementType GetFixedElementType();
	protected abstract void OnAwake();
	protected abstract void InitElement();
	protected abstract void ClearElement();
	protected abstract void UpdateSize();

	/// <summary>
	/// Example: text with zero preferred width whose preferredHeight is 24 gets width 6, and a
	/// 400-wide text with MaxWidth 300 is cut to 300. parentChatGroup is read without a null check,
	/// so this must run only while the widget is attached to a group.
	/// </summary>
	protected void SetSizeFromTarget(UnityEngine.UI.Text target)
	{
		if(null != target)
		{
			Vector2 v2_size = Vector2.zero;
			RectTransform rectTrans = target.rectTransform;

			float width = target.preferredWidth;

			// 클라에서 정의한 추가 빈칸 계산 식
			if(width == 0 && target.text.Length > 0)
				width = target.preferredHeight * 0.25f;

			v2_size = new Vector2(width, target.preferredHeight);
			
			if(v2_size.x >= MaxWidth)
			{
				v2_size.x = MaxWidth;
			}
			
			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, v2_size.x);
			
			v2_size.y = target.preferredHeight;
			
			//쪼개지는 텍스트엘리먼트가 줄간격을 조절하지 못한다
			if(parentChatGroup.autoNextLine)
			{
				// Overflow lets wrapped lines draw past the box, while Truncate clips them.
				target.verticalOverflow = UnityEngine.VerticalWrapMode.Overflow;
			}	
			else
			{
				target.verticalOverflow = UnityEngine.VerticalWrapMode.Truncate;
			}
			
			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, v2_size.y);
		}
	}
	
	/// <summary>
	/// An over-wide image loses the same amount from its height as from its width, not
	/// proportionally: 200x150 with MaxWidth 160 becomes 160x110.
	/// </summary>
	protected void SetSizeFromTarget(UnityEngine.UI.Image _target)
	{
		if(null != _target)
		{
			RectTransform rectTrans = _target.rectTransform;
			Vector2 v2_size = rectTrans.rect.size;
			
			//Fint Box에 이미지가 커서 ChatBox안에 들어가지 못하면 이미지를 줄인다.
			if(v2_size.x > MaxWidth)
			{
				float gap = v2_size.x - MaxWidth;
				v2_size.x = MaxWidth;
				v2_size.y -= gap;
			}

			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, v2_size.x);
			elementTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, v2_size.y);
		}
	}

	protected void SetFont(UnityEngine.UI.Text _textTarget)
	{
	}

	public abstract UnityEngine.UI.Text GetText();
}
