/*
 * Shows one option row for a dice: an icon, a name, a rounded point value, two gauges, a max
 * marker and a tooltip. It can also play an upgrade animation that shows the point change from the
 * previous level. SetOptionData stores the option, base value, raise and level, then redraws.
 * DoUpgradeAnim_DiceOption reads the same fields, so it reflects the most recent SetOptionData
 * call. OnDisable hides the add-point text so it is not still showing when the slot is shown
 * again.
 */
using UnityEngine;
using RenneRa;
using Singleton.Data;
using protocol;
using common.dto.web;
using common;
using common.util;

/// <summary>
/// 로비 - 캐릭터 관련 UI - 선택 다이스 서브창 - 옵션 슬롯 
/// </summary>
public class UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot : UILinker
{
	
#region Variable
	
	[SerializeField] private GameObject MaxStatBox;
	[SerializeField] private GameObject AddPointText;
	[SerializeField] private UIComponent_ProgressBar BaseGage;
	[SerializeField] private UIComponent_ProgressBar AddGage;
	
	protected int 		DiceLevel;
	protected GDE_Option 	DiceOption;
	protected int		DiceAbilityValue;
	protected int		DiceAbilityValueRaise;
	
	/// <summary>
	/// This is filled in Awake from the same GameObject. Without an Animation component,
	/// DoUpgradeAnim_DiceOption does nothing.
	/// </summary>
	Animation		UpgradeAnim			= null;

	private UIComponent_TooltipData_Desc TooltipData;

#endregion	// Variable Region
	
	
#region MonoBehaviour Function 
	
	private void Awake()
	{
		UpgradeAnim					= GetComponent<Animation>();
		LinkAllComponent();
	}
	
	public void OnDisable()
	{
		Helper_UI.SetActive(AddPointText, false);
	}	
	
#endregion	// MonoBehaviour_Function_Region
	
	
#region Member Function
	
	// 데이터 설정
	public void SetOptionData( GDE_Option DiceOption, int Value, int ValueRaise, int Level )
	{
		DiceLevel					= Level;
		this.DiceOption				= DiceOption;
		DiceAbilityValue			= Value;
		DiceAbilityValueRaise		= ValueRaise;
		
		SetupComponent();

		SetTooltipData(DiceOption);
	}

	// 컴포넌트 설정
	private void SetupComponent()
	{
		// The point is rounded before the label, both gauges and the max test use it. For example,
		// 29.6 displays as 30, and with a maximum of 30 it lights the max marker.
		int option_point							= Mathf.RoundToInt(UIUtility.GetDice_OptionPoint(DiceAbilityValue, DiceAbilityValueRaise, DiceLevel));
		int maxOptionValue							= GameDB.instance.FindConstance("AbilityBar_MaxLv_Dice");
		string option_name							= UIUtility.GetDice_OptionName(DiceOption);
		
		Sprite spr									= SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetDice_OptionIcon(DiceOption));
		Helper_Linker.SetSprite(	this, "OptionIcon_Image", spr );
		Helper_Linker.SetText(	this, "OptionName_Text", option_name );
		Helper_Linker.SetText(	this, "OptionPoint_Text", option_point.ToString() );
		
		// Both gauges get the same value and maximum here, so this method never draws a separate
		// added amount.
		if(null != BaseGage)
			BaseGage.Init(option_point, maxOptionValue);

		if(null != AddGage)
			AddGage.Init(option_point, maxOptionValue);
		
		if(null != MaxStatBox)
		{
			bool enable = (maxOptionValue <= option_point);
			Helper_UI.SetActive(MaxStatBox, enable);
		}
	}

	/// <summary>
	/// Receives the dice option, and uses the character-option tooltip key for it.
	/// </summary>
	private void SetTooltipData(GDE_Option CharacterOption)
	{
		if(null == TooltipData)
			TooltipData = transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();
		
		if(null != TooltipData)
			TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(CharacterOption));
	}

	public void DoUpgradeAnim_DiceOption()
	{
		if(null != UpgradeAnim)
		{
			// The text is turned back on here because OnDisable hides it.
			if(false == AddPointText.gameObject.activeInHierarchy)
				Helper_UI.SetActive(AddPointText, true);
			
			// The previous level is taken as DiceLevel - 1, so the level passed to SetOptionData
			// must already be the raised one.
			int option_BeforePoint		= Mathf.RoundToInt(UIUtility.GetDice_OptionPoint(DiceAbilityValue, DiceAbilityValueRaise, DiceLevel -1));
			int option_AfterPoint		= Mathf.RoundToInt(UIUtility.GetDice_OptionPoint(DiceAbilityValue, DiceAbilityValueRaise, DiceLevel));
			
			int option_AddPoint			= option_AfterPoint - option_BeforePoint;
			// A gain from 20 to 23 gives "+3" in green. Any change that is not positive takes the
			// other branch for both the sign and the colour.
			string option_AddPointText	= (option_AddPoint > 0 ? "+" : "-") + option_AddPoint.ToString();
			Color option_TextColor		= (option_AddPoint > 0 ? UIUtility.HexToColor("0AC01C") : UIUtility.HexToColor("FF2959"));
			
			Helper_Linker.SetText(this, "OptionAddPoint_Text", option_AddPointText);
			Helper_Linker.SetTextColor(this, "OptionAddPoint_Text", option_TextColor);
			
			AnimationUtil.PlayAnimation(UpgradeAnim, "DiceOption_Upgrade", WrapMode.Once, 1.0f);	
		}
	}
		
#endregion	// Member_Function_Region
	
	
#region Static Function
	
	public static UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot CreateComponent(Transform parent)
	{
		GameObject component 											= UIUtility.CreateComponent_OutGame("UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot");
		GameObject component_ins										= GameObject.Instantiate(component);
		
		component_ins.transform.localScale								= component.transform.localScale;
		component_ins.transform.localPosition							= Vector3.zero;
		component_ins.transform.SetParent(parent, false);
		component_ins.SetActive(false);
		
		return component_ins.GetComponent<UIComponent_RelatedCharacter_SelectDiceSubWindow_OptionSlot>();
	}
#endregion	// Static_Function_Region
	
}
