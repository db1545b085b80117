/*
 * Toggles a new-mark object; the linker overload also shows a positive count in a text looked up
 * by name.
 */
using UnityEngine;

public class UIComponent_NewMark : MonoBehaviour
{
	public GameObject newMark;

	/// <summary>
	/// 숫자표시할꺼구요...
	/// </summary>
	/// <param name="_linker">해당 뉴마크의 부모의 연결자 _linker.GetLinked_Text("NumText_Name")</param>
	public void Init(UILinker _linker, int _count, string _num_text)
	{
		if (null == _linker) return;
		if (null != newMark)
		{
			// Zero or negative counts hide the mark and leave the number text untouched.
			bool isActive = 0 < _count ? true : false;
			newMark.SetActive(isActive);
			if (isActive)
			{
				_linker.GetLinked_Text(_num_text).text = _count.ToString();
			}
		}
	}

	public void Init(bool _is_active)
	{
		if (null != newMark)
		{
			newMark.SetActive(_is_active);
		}
	}
}
