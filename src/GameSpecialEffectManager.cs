/*
 * Spawns special-effect prefabs under one manager object and tracks them by instance id.
 * CreateEffect hands out ids from a counter and either instantiates at once or queues a
 * DelayCommand that Update counts down each frame. Every spawned effect gets OnComplete as its
 * callback, so when an effect reports completion, directly or via StopEffect, its GameObject is
 * destroyed and dropped from AllRunningEffects.
 */
using UnityEngine;
using System.Collections.Generic;
using common.sound;
using common;
using Core;
using common.util;

// 게임내 스페셜한 이펙트는 여기서 생성하여 관리한다.
public class GameSpecialEffectManager : AbstractGlobalInstance<GameSpecialEffectManager>
{
	public string TestEffectName = string.Empty;
	public float a = 1.0f;
	public float b = 1.0f;
	public float p1 = 0.05f;
	public float p2 = 0.95f;
	public long[] TestEffectParam;
	
	protected int CurrentEffectInstID;
	private bool IsCreateEffect;
	
	protected List<GameSpecailEffect> AllRunningEffects = new List<GameSpecailEffect>();
	
	//이펙트 생성 지연 처리
	class DelayCommand
	{
		public float Delay;
		public Vector3 CreatePos = Vector3.zero;
		public string EffectName;
		public int EffectInstID;
		public long[] Parmas;
		
		public DelayCommand(float delay, Vector3 CreatePos, string effectname, int effectinstid, long[] Params)
		{
			Delay = delay;
			EffectName = effectname;
			EffectInstID = effectinstid;

			// Params is copied, so later edits to the caller's array do not change what the
			// delayed effect receives.
			Parmas = new long[Params.Length];
			Params.CopyTo(Parmas, 0);

			this.CreatePos = CreatePos;
		}
	}
	
	private List<DelayCommand> DelayCMDs = new List<DelayCommand>();
	
	void Update()
	{
		ProcessCommand();
	}
	
	// 이펙트 생성(CreatePos : 이펙트 생성 위치, EffectName : 프리팹 파일이름, EffectInstID : 생성된 이펙트의 아이디) 
	public int  CreateEffect(Vector3 CreatePos, string EffectName, long[] Params, float Delay = 0.0f)
	{
		if (Delay > 0.0f)
			AddDelayCommand(Delay, CreatePos, EffectName, CurrentEffectInstID++, Params);
		else
			CreateEffectInternal(CreatePos, EffectName, CurrentEffectInstID++, Params);
		
		// Both branches post-increment the counter, so this returns the id just assigned: a
		// counter of 5 gives the effect id 5, leaves 6, and returns 5.
		return CurrentEffectInstID - 1;
	}

	// EffectInstID로 생성한 이펙트 종료
	public void StopEffect(int EffectInstID)
	{
		// Only started effects are listed here, so an id still waiting in DelayCMDs is not found.
		// The break matters because StopEffect ends in OnComplete, which removes the entry from
		// this list.
		for (int i=AllRunningEffects.Count-1; i>= 0; --i)
		{
			if (AllRunningEffects[i].EffectInstID == EffectInstID)
			{
				AllRunningEffects[i].StopEffect();
				break;
			}
		}
	}
	
	protected void CreateEffectInternal(Vector3 CreatePos, string EffectName, int EffectInstID, long[] Params)
	{
		GameObject TargetObj = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.EFFECT_SPECIAL, EffectName);
		if (TargetObj != null)
		{
			GameObject NewObject = GameObject.Instantiate(TargetObj);
			NewObject.transform.position = CreatePos;
			// worldPositionStays is false, so CreatePos becomes an offset from the manager, which
			// CreateInstance places at the origin.
			NewObject.transform.SetParent(transform, false);
			
			GameSpecailEffect NewEffect = NewObject.GetComponent<GameSpecailEffect>();
			if (NewEffect != null)
			{
				NewEffect.PlayEffect(EffectInstID, Params, OnComplete);
				AllRunningEffects.Add(NewEffect);
			}
			else
				common.log.error("No GameEffect Component!! Check!!!");
				
		}
		else
			common.log.error("Not Found GameEffect Prefab => {0}", EffectName);
	}
	
	protected void OnComplete(int EffectInstID)
	{
		// Walks backward so RemoveAt does not skip entries; every entry with the id is removed.
		for (int i=AllRunningEffects.Count-1; i>= 0; --i)
		{
			if (AllRunningEffects[i].EffectInstID == EffectInstID)
			{
				GameObject.Destroy(AllRunningEffects[i].gameObject);
				AllRunningEffects.RemoveAt(i);
			}
		}
	}
	
	private void AddDelayCommand(float Delay, Vector3 InitPos, string EffectName, int EffectInstID, long[] Params)
	{
		DelayCMDs.Add(new DelayCommand(Delay, InitPos, EffectName, EffectInstID, Params));
	}
	
	private void ProcessCommand()
	{
		for (int i=DelayCMDs.Count-1;i >= 0; --i)
		{
			// Each queued command counts down by the frame time; a Delay of 0.5 at about 60 fps
			// fires after roughly 30 frames.
			DelayCMDs[i].Delay -= Time.deltaTime;
			if (DelayCMDs[i].Delay <= 0.0f)
			{
				CreateEffectInternal(DelayCMDs[i].CreatePos, DelayCMDs[i].EffectName, DelayCMDs[i].EffectInstID, DelayCMDs[i].Parmas);
				DelayCMDs.RemoveAt(i);
			}
		}
	}
	
	public static void CreateInstance()
	{
		if (Get() == null)
		{
			GameObject GO = new GameObject("__SPECIALEFFECT");
			GO.transform.position = Vector3.zero;
			GO.AddComponent<GameSpecialEffectManager>();
		}
	}
}
