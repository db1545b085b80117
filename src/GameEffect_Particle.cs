/*
 * Runs the object's ParticleSystem and reports completion with its key once the particles have
 * died. A looping system waits in LOOP until StopEffect is called; a non-looping one finishes on
 * its own.
 */
using UnityEngine;
using common.def;

public class GameEffect_Particle : GameEffect {
	protected ParticleSystem PS;

	enum InternalStep
	{
		NONE,
		EMIT_PARTICLE,
		WAITDONE_DEAD,
		LOOP,
		COMPLETE,
	}
	InternalStep CurStep = InternalStep.NONE;

	// Update is called once per frame
	public void Update()
	{
		UpdateStep();
	}

	protected override void InitGameEffect()
	{
		PS = GetComponent<ParticleSystem>();
	}

	public override void PlayEffect(string EffectNameKey, CallbackString OnComplete)
	{
		base.PlayEffect(EffectNameKey, OnComplete);

		CurStep = InternalStep.EMIT_PARTICLE;
	}

	public override void StopEffect()
	{
		// Ignored outside LOOP, so stopping a non-looping or finished effect does nothing.
		if (CurStep == InternalStep.LOOP)
		{
			PS.Stop();
			CurStep = InternalStep.WAITDONE_DEAD;
		}
	}

	#region block 'StrategyBase' Updates		

	void UpdateStep()
	{
		switch (CurStep)
		{
			case InternalStep.EMIT_PARTICLE: UpdateStep_EMIT_PARTICLE(); break;
			case InternalStep.WAITDONE_DEAD: UpdateStep_WAITDONE_DEAD(); break;
			case InternalStep.LOOP: break;
			case InternalStep.COMPLETE: UpdateStep_COMPLETE(); break;
		}
	}

	void UpdateStep_EMIT_PARTICLE()
	{
		if (PS != null)
		{
			PS.Play();
			if (PS.loop)
				CurStep = InternalStep.LOOP;
			else
				CurStep = InternalStep.WAITDONE_DEAD;
		}
		else
		{
			// Without a ParticleSystem the effect completes on the next frame.
			CurStep = InternalStep.COMPLETE;
		}
	}

	void UpdateStep_WAITDONE_DEAD()
	{
		// IsAlive stays true until emitted particles expire, so a stopped loop fades out before it
		// completes.
		if (!PS.IsAlive())
		{
			CurStep = InternalStep.COMPLETE;
		}
	}

	void UpdateStep_COMPLETE()
	{
		if(OnComplete != null)
		{
			OnComplete(EffectNameKey);
		}

		CurStep = InternalStep.NONE;
	}

	#endregion block 'StrategyBase' Updates
}
