/*
 * Finishes as soon as it is stopped by reporting completion with its key.
 */
using UnityEngine;

public class GameEffect_MaterialLoop : GameEffect
{
	public override void StopEffect()
	{
		OnComplete(EffectNameKey);
	}
}
