using UnityEngine;

/// <summary>
/// GM 공지 전용으로 만들어진 컴포넌트
/// ListUI에서 2개 이상의 범위에 대한 참조가 발생하여, loop 컴포넌트를  상속 시켜서 새로 만듬
/// 차후 리스트간 범위 참조가 있으면 다양한 방식을 참조할 것
/// </summary>
public class ChatGMNoticeUI : ChatListUI 
{
	/// <summary>
	///  GM 공지의 사이즈 조절을 위한 전단계 컴포넌트 : 변경할 스크롤 영역과의 참조 제거
	/// </summary>
	public RectTransform resizeTargetTransform;

	/// <summary>
	/// 원본 UpdateContentSize에 사이즈 조절 작업 추가
	/// </summary>
	protected override void UpdateContentSize()
	{
		// The base size must be set first, because the height below is read from it.
		base.UpdateContentSize();

		if (null != contentTransform 
			&& null != resizeTargetTransform )
		{
			Rect rect = contentTransform.rect;
			// Content height minus its scroll offset. For example, a height of 300 scrolled by 100
			// gives 200, which becomes the top inset.
			float height = rect.height - contentTransform.anchoredPosition.y;

			Vector2 offsetMax = resizeTargetTransform.offsetMax;
			offsetMax.y = -height;

			// resizeTargetTransform사이즈를 기반으로 ScrollChange가 작동된다.
			resizeTargetTransform.offsetMax = offsetMax;
		}
	}
}
