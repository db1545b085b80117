/*
 * Shows a multiplier such as "x2.5" next to a selected block, built from up to five
 * BlockMultiplyImgText glyphs centered under Holder. When SetMultiplyNum gets a new value, a step
 * machine scales the mark up over one second. It then counts the shown number from the previous
 * target to the new one over 0.25 s and scales back down. Each frame Update first asks the owner
 * block to RecalculateAdmissionMultiply. Create picks the _L or _R prefab from the owner's
 * IsLeftType.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 게임화면에서 선택된 블럭들의 연결점수 표시
/// </summary>
public class BlockMultiplyMark : BlockAttachObject
{
	/// <summary>
	/// SetNumText never yields more than five characters: "x99.9" has 5, "x999" has 4 and "xxxxx"
	/// has 5.
	/// </summary>
	const int MAX_IMAGETEXT_COUNT = 5;

	protected Transform Holder;
	protected string NumText;

	protected List<BlockMultiplyImgText> AllImgText = new List<BlockMultiplyImgText>();
	
	public float ShowingMultiplyNum { get; protected set; }
	float _CountingStartNum;
	
	/// <summary>
	/// Scale AFIN에 사용하는 Class. <see cref="http://dentedpixel.dk/documentation/leantween-class-reference/"/> 을 참고할것
	/// </summary>
	LTDescr LT_ScaleAni;

	InernalStep CurStep;
	float _scale_ani_time;
	const float COUNTING_TIME = 0.25F;
	float counting_reamin_time;

	enum InernalStep
    {
        NONE,
		START_SCALE_ANI_UP,
		WAIT_SCALE_ANI_UP,
		COUNTING_NUM,
        START_SCALE_ANI_DOWN,
    }

/// <summary>
/// Unity Live Cyscle
/// </summary>
	protected override void	InitBlockAttachObject()
    {
		Holder = transform.FindChild("Holder");

		base.InitBlockAttachObject();
    }

	/// <summary>
	/// This needs the owner set first, because the glyphs take the owner's block type. Depth and
	/// color setup run again because the glyph renderers did not exist when Awake ran
	/// InitBlockAttachObject.
	/// </summary>
	public void	CreateImageTexts()
	{
		if (Owner == null)
			return;

		for (int i = 0; i < MAX_IMAGETEXT_COUNT; ++i)
		{
			AllImgText.Add(BlockMultiplyImgText.Create(Holder, Owner.GetDB().BlockType));
		}

		SetupAllDepthControlRenderers();
		RegistToColorControlRenderers();
	}

	void Update()
    {
		if(Owner != null)
			Owner.RecalculateAdmissionMultiply();

		UpdateStep();
	}


	public void SetMultiplyNum(float Num)
	{
		// An equal value is ignored. A new value restarts the sequence from scale-up, even in the
		// middle of an animation.
		if (ShowingMultiplyNum != Num)
		{
			SetCountingTargetNum(Num);
			CurStep = InernalStep.START_SCALE_ANI_UP;

		}
	}

	void SetCountingTargetNum(float Num)
	{
		// Counting starts from the previous target, not from the number shown mid-count.
		_CountingStartNum = ShowingMultiplyNum;
		ShowingMultiplyNum = Num;
	}

	void SetNumText(float Num)
	{
		// 0 or 1 clears the text. 2.5 gives "x2.5". 99.96 formats as "100.0", which has length 5,
		// so it falls through to "x99". 250 gives "x250", and 1000 or more gives "xxxxx".
		if (Num == 0 || Num == 1)
			NumText = string.Empty;
		else if (Num < 100 && string.Format("{0:F1}", Num).Length < 5)			NumText = string.Format("x{0:F1}", Num);
		else if (Num < 1000)		NumText = string.Format("x{0}", (int)Num);
		else
			NumText = "xxxxx";

		UpdateImgTexts();
	}



	void UpdateImgTexts()
	{
		// The first pass activates the needed glyphs and sums their advances; the second pass
		// starts at minus half that width, so the text is centered. For "x2.5" the advances are
		// 0.65 + 0.70 + 0.30 + 0.71 = 2.36, so the start is -1.18.
		float AdvanceSum = 0;
		for (int i = 0; i < MAX_IMAGETEXT_COUNT; ++i)
		{
			if (i < NumText.Length)
			{
				if (AllImgText[i].gameObject.activeInHierarchy == false)
					AllImgText[i].gameObject.SetActive(true);

				char c = NumText[i];
				AllImgText[i].SetMultiplyImgText(c);
				AdvanceSum += AllImgText[i].CurrentGlyphInfo.Advance;
			}
			else
			{
				if (AllImgText[i].gameObject.activeInHierarchy)
					AllImgText[i].gameObject.SetActive(false);
			}
		}

		float ImgTextPosX = -0.5F * AdvanceSum;

		char prevChar = '?';
		for (int i = 0; i < NumText.Length; ++i)
		{
			Vector3 vsize = Vector3.one;
			float AdvanceDelta = AllImgText[i].CurrentGlyphInfo.Advance * vsize.x;

			float ImgPosY = AllImgText[i].CurrentGlyphInfo.AdjustPosY;

			// BearingX shifts the glyph within its cell, and AdjustPosY lowers glyphs such as 'x'
			// and '.'.
			AllImgText[i].transform.localPosition = (Vector3.right * (ImgTextPosX + AllImgText[i].CurrentGlyphInfo.BearingX) + Vector3.up * ImgPosY);
			ImgTextPosX += AdvanceDelta;

			// This resets the local scale to 1, replacing the scale of 2 set in
			// BlockMultiplyImgText.Create.
			AllImgText[i].transform.localScale = vsize;
			prevChar = NumText[i];
		}
	}

	
	void DoScaleAni_Up()
	{
		// 진행중인 Scale 에니를 강제 종료
		if (LT_ScaleAni != null)
		{
			LT_ScaleAni.cancel();
			LT_ScaleAni = null;
		}

		// Any running tween is cancelled first so that two scale tweens never act on the object at
		// once. This one scales to 1.2 over 1 s.
		LT_ScaleAni = LeanTween.scale(this.gameObject, Vector3.one * 1.2F, 1F).setEase(LeanTweenType.easeOutCubic);
	}


	void DoScaleAni_Down()
	{
		// 진행중인 Scale 에니를 강제 종료
		if (LT_ScaleAni != null)
		{
			LT_ScaleAni.cancel();
			LT_ScaleAni = null;
		}

		LT_ScaleAni = LeanTween.scale(this.gameObject, Vector3.one * 1F, 1F).setEase(LeanTweenType.easeOutCubic);
	}

	void UpdateStep()
    {
        switch(CurStep)
        {
		case InernalStep.START_SCALE_ANI_UP:	UpdateStep_START_SCALE_ANI_UP();		break;
		case InernalStep.WAIT_SCALE_ANI_UP:		UpdateStep_WAIT_SCALE_ANI_UP();			break;
		
		case InernalStep.COUNTING_NUM:			UpdateStep_COUNTING_NUM();				break;

		
        case InernalStep.START_SCALE_ANI_DOWN:	UpdateStep_END_NUM_CAHGNE();			break;
		
        }
	}

	void UpdateStep_START_SCALE_ANI_UP()
	{
		DoScaleAni_Up();

		// The 1 s wait matches the duration of the scale-up tween.
		_scale_ani_time = 1;

		CurStep = InernalStep.WAIT_SCALE_ANI_UP;
	}

	void UpdateStep_WAIT_SCALE_ANI_UP()
	{
		_scale_ani_time -= Time.deltaTime;
		if(_scale_ani_time <= 0)
		{
			counting_reamin_time = COUNTING_TIME;
			CurStep = InernalStep.COUNTING_NUM;
		}
	}
	

	void UpdateStep_COUNTING_NUM()
	{
		// For 0 or 1 there is no counting; the text is cleared immediately.
		if (ShowingMultiplyNum == 0 || ShowingMultiplyNum == 1)
		{
			SetNumText(ShowingMultiplyNum);
			CurStep = InernalStep.START_SCALE_ANI_DOWN;
		}
		else
		{
			counting_reamin_time -= Time.deltaTime;
			if (counting_reamin_time <= 0)
			{
				SetNumText(ShowingMultiplyNum);
				CurStep = InernalStep.START_SCALE_ANI_DOWN;
			}
			else
			{
				// For example, counting from 2 to 4 with 0.1 s of 0.25 s left gives a ratio of
				// 0.6, so 3.2 is shown.
				float CountingRatio = Mathf.Clamp01(1 - counting_reamin_time / COUNTING_TIME);
				SetNumText(Mathf.Lerp(_CountingStartNum, ShowingMultiplyNum, CountingRatio));
			}
		}
	}

	void UpdateStep_END_NUM_CAHGNE()
    {
		DoScaleAni_Down();
		// NONE does nothing until the next SetMultiplyNum call.
		CurStep = InernalStep.NONE;
    }


/// <summary>
/// BlockMultiplyMark를 Create하는 방법
/// </summary>
	public static BlockMultiplyMark	Create(BlockBase OwnerBlock, GDE_BlockType BT)
	{
		bool IsLeft = OwnerBlock.GetDB().IsLeftType;
		string PrefabName = "BlockMultiplyMark";

		string strAppendName = IsLeft ? "_L" : "_R";
		PrefabName += strAppendName;

		GameObject prefab = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<GameObject>(ResourceMgr.ResType.MAP_OBJ_BLOCK_ATTACH_OBJECT_PREFAB, PrefabName);
		
		GameObject go = GameObject.Instantiate(prefab);
		
		BlockMultiplyMark script = go.GetComponent<BlockMultiplyMark>();
		script.SetOwnerBlock(OwnerBlock);
		
		// The owner must already be set here. ControlAllSpriteDepth runs afterwards so the new
		// glyph renderers also get their depth.
		script.CreateImageTexts();
		
		go.transform.SetParent(OwnerBlock.GetAttachPos(BlockBase.AttachPos.MULTIPLE), false);
		script.ControlAllSpriteDepth();
		return script;
	}
}
