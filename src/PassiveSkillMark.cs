/*
 * Drives a block's passive skill mark through its Animator: construct and destruct are fired as
 * triggers, while GoReady jumps straight to the "Ready" state.
 */
using UnityEngine;
using GDE.GameDefine;
using Newtonsoft.Json;
using GameTable;
using GameTable.GameData;
using GameTable.Mapping;
using GameTable.StarCard;
using GameTable.Skill;
using GameTable.Item;
using GameTable.Member;
using GameTable.System;
using GameTable.Interface;
using GameTable.GlobalImpl;

public class PassiveSkillMark : BlockAttachObject
{
	public void DoConstructAni()
	{

		GetComponent<Animator>().SetTrigger("goConstruct");

	}
	
	public void DoDestructAni()
	{
		GetComponent<Animator>().SetTrigger("goDestruct");
	}

	public void GoReady()
	{
		GetComponent<Animator>().Play("Ready");
	}
}
