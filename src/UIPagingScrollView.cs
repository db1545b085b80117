using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A horizontal scroll view that rests on whole pages: each child of the scroll content is one
/// page, and a drag snaps to the nearest page. The previous / next buttons call PrevPage / NextPage.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class UIPagingScrollView : MonoBehaviour, IEndDragHandler
{
	ScrollRect _scrollRect = null;

	public ScrollRect CachedScrollRect
	{
		get
		{
			if (null == _scrollRect)
				_scrollRect = GetComponent<ScrollRect>();
			return _scrollRect;
		}
	}

	public int CurrentPage { get; private set; }

	public int PageCount
	{
		get { return (null != CachedScrollRect.content) ? CachedScrollRect.content.childCount : 0; }
	}

	/// <summary>
	/// One page step: the grid's cell plus spacing when the content is a grid, else the view width.
	/// </summary>
	float PageWidth
	{
		get
		{
			GridLayoutGroup grid = (null != CachedScrollRect.content) ? CachedScrollRect.content.GetComponent<GridLayoutGroup>() : null;
			if (null != grid)
				return grid.cellSize.x + grid.spacing.x;
			RectTransform view = (null != CachedScrollRect.viewport) ? CachedScrollRect.viewport : transform as RectTransform;
			return (null != view) ? view.rect.width : 0f;
		}
	}

	/// <summary>
	/// Back to the first page, after the pages were rebuilt.
	/// </summary>
	public void ResetContents()
	{
		MovePage(0);
	}

	public void NextPage()
	{
		MovePage(CurrentPage + 1);
	}

	public void PrevPage()
	{
		MovePage(CurrentPage - 1);
	}

	protected void MovePage(int _page)
	{
		CurrentPage = Mathf.Clamp(_page, 0, Mathf.Max(0, PageCount - 1));

		RectTransform content = CachedScrollRect.content;
		if (null != content)
			content.anchoredPosition = new Vector2(-CurrentPage * PageWidth, content.anchoredPosition.y);
	}

	public virtual void OnEndDrag(PointerEventData eventData)
	{
		float width = PageWidth;
		RectTransform content = CachedScrollRect.content;
		if (null != content && 0f < width)
			MovePage(Mathf.RoundToInt(-content.anchoredPosition.x / width));
	}
}
