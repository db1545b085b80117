using UnityEngine;

/// <summary>
/// A flying effect (gold or gems gained) that moves from where it was made to its target, such as
/// the lobby's money counter, within moveTime seconds.
/// </summary>
public class GraphicComponent_PaticleMoveTarget : MonoBehaviour
{
	public float moveTime = 1.0f;

	public void SetTargetPos(Vector3 _target_pos)
	{
		LeanTween.move(gameObject, _target_pos, moveTime).setEase(LeanTweenType.easeOutQuad);
	}
}
