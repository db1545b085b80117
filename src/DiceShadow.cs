/*
 * After each frame's movement, places this object at its parent's x and z, at y -0.1, with no
 * rotation.
 */
using UnityEngine;

public class DiceShadow : MonoBehaviour
{
	private Transform trDice;

	void LateUpdate()
	{
		if ( null == trDice )
			trDice = transform.parent;

		transform.position = new Vector3( trDice.transform.position.x, -0.1f, trDice.transform.position.z );
		transform.rotation = Quaternion.identity;
	}
}
