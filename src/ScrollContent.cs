using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scroll list of rows made from one template. The owner sets the events, then asks for a
/// count: row i always shows data i, filled through eventUpdateItem; rows past the count are
/// cleared through eventClearItem and hidden. Rows are kept for reuse.
/// </summary>
public class ScrollContent<T> : MonoBehaviour where T : Component
{
	[SerializeField] protected T itemTemplate = null;
	[SerializeField] protected ScrollRect scrollRect = null;

	public Action<int, T> eventUpdateItem = null;
	public Action<int, T> eventClearItem = null;
	public Action<int, T> eventCallback = null;

	readonly List<T> _items = new List<T>();

	int ItemCount { get; set; }

	Transform Content
	{
		get { return (null != scrollRect && null != scrollRect.content) ? scrollRect.content : transform; }
	}

	/// <summary>
	/// Shows count rows and fills each one. isReset clears every shown row first, for a list whose
	/// data changed; otherwise only the rows past the new count are cleared.
	/// </summary>
	public void TryListUpdate(int count, bool isReset = false)
	{
		for (int i = isReset ? 0 : count; i < ItemCount; ++i)
			ClearItem(i);

		while (_items.Count < count && null != itemTemplate)
		{
			T item = Instantiate(itemTemplate);
			item.transform.SetParent(Content, false);
			_items.Add(item);
		}

		ItemCount = Math.Min(count, _items.Count);
		for (int i = 0; i < ItemCount; ++i)
		{
			_items[i].gameObject.SetActive(true);
			TryItemUpdate(i);
		}
	}

	/// <summary>
	/// Refills one shown row; an index outside the shown rows is ignored.
	/// </summary>
	public void TryItemUpdate(int index)
	{
		if (0 <= index && index < ItemCount && null != eventUpdateItem)
			eventUpdateItem(index, _items[index]);
	}

	/// <summary>
	/// Hands the first count shown rows to eventCallback.
	/// </summary>
	public void TryCallback(int count)
	{
		for (int i = 0; i < count && i < ItemCount; ++i)
		{
			if (null != eventCallback)
				eventCallback(i, _items[i]);
		}
	}

	/// <summary>
	/// Scrolls the list so that the row at index comes into view.
	/// </summary>
	public void SelectedItem(int index)
	{
		if (null != scrollRect && scrollRect.vertical)
			scrollRect.verticalNormalizedPosition = (1 < ItemCount) ? 1f - Mathf.Clamp01((float)index / (ItemCount - 1)) : 1f;
	}

	public int IndexOf(T item)
	{
		int index = _items.IndexOf(item);
		return (index < ItemCount) ? index : -1;
	}

	public void Clear()
	{
		for (int i = 0; i < ItemCount; ++i)
			ClearItem(i);
		ItemCount = 0;
	}

	void ClearItem(int index)
	{
		if (null != eventClearItem)
			eventClearItem(index, _items[index]);
		_items[index].gameObject.SetActive(false);
	}
}
