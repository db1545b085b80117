/*
 * Spawns visual effects by name as children of this object, either at once or after a delay
 * counted down each frame, and tracks each running GameEffect so it can be stopped, queried or
 * re-sorted. Each effect reports back through OnComplete, which destroys and forgets it.
 * SetBaseDepth values go to effects created later and are pushed to those already running.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

public class GameEffectManager : MonoBehaviour
{
	/// <summary>
	/// Pending creation: Delay holds the seconds left and is reduced by ProcessCommand each frame.
	/// </summary>
	class DelayCommand
	{
		public float Delay;
		public string EffectName;
		public DelayCommand(float delay, string effectname) { Delay = delay; EffectName = effectname; }
	}

	protected string BaseDepthSortLayerName;
	protected int BaseDepth;

	/// <summary>
	/// Effects are added after PlayEffect and removed only in OnComplete, so an effect stays listed
	/// while it plays its ending.
	/// </summary>
	protected List<GameEffect> AllRunningEffects = new List<GameEffect>();
	
	List<DelayCommand> DelayCMDs = new List<DelayCommand>();	

	public string TestEffectName = string.Empty;
	bool IsCreateEffect = false;		

    void Awake()
    {
    }

	// Update is called once per frame
	void Update () 
	{
		ProcessCommand();
	}

	/// <summary>
	/// A Delay of zero or less creates the effect at once; Delay 0.5 at 60 frames per second fires
	/// about 30 Update calls later.
	/// </summary>
	public void CreateEffect(string EffectName, float Delay = 0)
	{
		if (string.IsNullOrEmpty(EffectName))
			return;

		if(Delay > 0)
		{
			AddDelayCommand(Delay, EffectName);
		}
		else
		{
			CreateEffectInternal(EffectName);
		}
	}

	/// <summary>
	/// Only asks matching effects to finish; removal waits for their completion callback.
	/// </summary>
	public void StopEffect(string EffectNameKey)
	{
		for(int i = AllRunningEffects.Count - 1; i >= 0; i--)
		{
			if(AllRunningEffects[i].EffectNameKey == EffectNameKey)
			{
				AllRunningEffects[i].StopEffect();
			}
		}
	}
	public void StopAllEffects()
	{
		for (int i = AllRunningEffects.Count - 1; i >= 0; i--)
		{
			AllRunningEffects[i].StopEffect();
		}
	}

	public bool IsRunningEffect(string EffectNameKey)
	{
		for (int i = AllRunningEffects.Count - 1; i >= 0; i--)
		{
			if (AllRunningEffects[i].EffectNameKey == EffectNameKey)
				return true;
		}
		return false;
	}

	protected void CreateEffectInternal(string EffectName)
	{
		GameObject effect_prefab = null;

		// The name prefix picks the resource category; any other prefix leaves the prefab null,
		// which is logged as not found.
		if (EffectName.StartsWith("Fx_Skill_"))
		{
			effect_prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.EFFECT_SKILL, EffectName);
		}
		else if (EffectName.StartsWith("Fx_Block_"))
		{
			effect_prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.EFFECT_BLOCK, EffectName);
		}
		else if (EffectName.StartsWith("Fx_Player_"))
		{
			effect_prefab = ResourceMgr.Instance.Load<GameObject>(ResourceMgr.ResType.EFFECT_PLAYER, EffectName);
		}

		if (effect_prefab != null)
		{
			GameObject effect_GO = GameObject.Instantiate(effect_prefab);
			effect_GO.transform.SetParent(this.transform, false);

			GameEffect effect = effect_GO.GetComponent<GameEffect>();
			if (effect != null)
			{
				effect.PlayEffect(EffectName, OnComplete);
				AllRunningEffects.Add(effect);
				// Before SetBaseDepth is called, these values are 0 and null.
				effect.ControlAllRendererDepth(BaseDepth, BaseDepthSortLayerName);
			}
			else
			{
				log.error("No GameEffect Component!! Check!!!");
			}
		}
		else
		{
			log.error("Not Found GameEffect Prefab => {0}", EffectName);
		}
	}

	/// <summary>
	/// Matches by key, so one completion destroys every running effect sharing that key; walking
	/// backwards keeps RemoveAt from skipping entries.
	/// </summary>
	protected void OnComplete(string EffectNameID)
	{
		for(int i = AllRunningEffects.Count - 1; i >= 0; i--)
		{
			if(AllRunningEffects[i].EffectNameKey == EffectNameID)
			{
				GameObject.Destroy(AllRunningEffects[i].gameObject);
				AllRunningEffects.RemoveAt(i);
			}
		}
	}

	void AddDelayCommand(float Delay, string EffectName)
	{
		DelayCMDs.Add(new DelayCommand(Delay, EffectName));
	}

	void ProcessCommand()
	{
		// Walks backwards so removing a fired command does not shift entries not yet visited.
		for (int i = DelayCMDs.Count - 1; i >= 0; i--)
		{
			DelayCMDs[i].Delay -= Time.deltaTime;
			if (DelayCMDs[i].Delay <= 0)
			{
				CreateEffectInternal(DelayCMDs[i].EffectName);
				DelayCMDs.RemoveAt(i);
			}
		}
	}

	public void SetBaseDepth(string sortlayername, int basedepth)
	{
		BaseDepthSortLayerName = sortlayername;
		BaseDepth = basedepth;

		for (int i = 0; i < AllRunningEffects.Count; ++i)
			AllRunningEffects[i].ControlAllRendererDepth(BaseDepth, BaseDepthSortLayerName);
	}

	void TestBodyUpdate()
	{		
		// Space toggles between creating and stopping TestEffectName, tracked by IsCreateEffect.
		if (Input.GetKeyUp(KeyCode.Space) && TestEffectName != string.Empty)
		{
			if (!IsCreateEffect)
			{
				CreateEffect(TestEffectName);
				IsCreateEffect = true;
			}
			else
			{
				StopEffect(TestEffectName);
				IsCreateEffect = false;
			}
		}
	}
}
