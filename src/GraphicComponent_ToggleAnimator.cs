using UnityEngine;

/// <summary>
/// Shows its child objects one at a time in turn, switching every interval seconds (a blinking or
/// stepping indicator). ResetAnim starts again from the first.
/// </summary>
public class GraphicComponent_ToggleAnimator : MonoBehaviour
{
	public GameObject[] toggleObjects;
	public float interval = 0.5f;

	float _time = 0f;
	int _index = 0;

	public void ResetAnim()
	{
		_time = 0f;
		_index = 0;
		Apply();
	}

	void Update()
	{
		if (null == toggleObjects || 0 == toggleObjects.Length)
			return;

		_time += Time.deltaTime;
		if (_time >= interval)
		{
			_time -= interval;
			_index = (_index + 1) % toggleObjects.Length;
			Apply();
		}
	}

	void Apply()
	{
		if (null == toggleObjects)
			return;
		for (int i = 0; i < toggleObjects.Length; ++i)
			Helper_UI.SetActive(toggleObjects[i], i == _index);
	}
}
