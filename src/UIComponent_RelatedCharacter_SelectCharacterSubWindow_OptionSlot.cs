/*
 * Shows one option row for a selected character: an icon, a name, a point value, two progress
 * bars, a max marker and a tooltip. SetOptionData looks up the character's ability ID in GameDB
 * and reads the account level from the lobby status. SetupComponent then adds the character's own
 * option points to any points the equipped dice gives for the same option. CreateComponent
 * instantiates the prefab under a parent and returns it inactive.
 */
using UnityEngine;
using RenneRa;
using Singleton.Data;
using protocol;
using common.dto.web;
using common;
using common.util;

/// <summary>
/// 로비 - 캐릭터 관련 UI - 선택 캐릭터 서브창 - 옵션 슬롯 
/// </summary>
public class UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot : UILinker
{

#region Variable
	
	[SerializeField] private GameObject MaxStatBox;
	[SerializeField] private UIComponent_ProgressBar CharacterOptionBar;
	[SerializeField] private UIComponent_ProgressBar DiceOptionBar;
	
	/// <summary>
	/// Holds the account level, not a per-character level, because SetOptionData fills it from
	/// LobbyStatus.GetAccountLevel.
	/// </summary>
	protected int 		CharacterLevel;
	protected int 		CharacterAbilityID;
	protected GDE_Option 	CharacterOption;

	protected UIComponent_TooltipData_Desc	TooltipData;
	
#endregion	// Variable Region


#region MonoBehaviour Function 

	private void Awake()
	{
		LinkAllComponent();
	}

#endregion	// MonoBehaviour_Function_Region


#region Member Function

	// 데이터 설정
	public void SetOptionData( CHARACTER character, GDE_Option characterOption )
	{
		GDS_ClientDefine.GDS_Character gdsCharacter = GameDB.instance.FindCharacter(character.CHARACTER_ID);
		// An unknown character ID returns before any field changes, so the slot keeps whatever it
		// showed before.
		if(gdsCharacter == null){ 
			return; 
		}
		
		CharacterLevel			= AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetAccountLevel();
		CharacterOption			= characterOption;
		CharacterAbilityID		= gdsCharacter.AbilityID;

		// This must run after the three fields above are set, because both point calculations read
		// them.
		SetupComponent();

		SetTooltipData(characterOption);
	}
		
	private void SetTooltipData(GDE_Option CharacterOption)
	{
		// The tooltip component is looked up under the "TooltipBox" child only while the cached
		// reference is still null, so later calls reuse it.
		if(null == TooltipData)
			TooltipData = transform.FindChild("TooltipBox").GetComponent<UIComponent_TooltipData_Desc>();

		if(null != TooltipData)
			TooltipData.SetData(UIUtility.GetTooltip_CharacterOption_Key(CharacterOption));
	}

	// 컴포넌트 설정
	private void SetupComponent()
	{
		float characterOptionPoint					= GetCurrentCharacterOptionPoint();
		float diceOptionPoint						= GetCurrentDiceOptionPoint();
		
		// Both bars use the sum of these two constants as their maximum. For example, a character
		// maximum of 50 plus a dice maximum of 30 gives a scale of 80.
		int maxOptionValue							= GameDB.instance.FindConstance("AbilityBar_MaxLv_Char");
		int diceMaxOptionValue						= GameDB.instance.FindConstance("AbilityBar_MaxLv_Dice");
		
		string option_name							= UIUtility.GetCharacter_OptionName(CharacterOption);
		string option_point							= Mathf.RoundToInt(characterOptionPoint).ToString();

		// With character points of 12.4 and dice points of 3.6, "12" and "4" go into the localized
		// LOBBY_COMMON_POINTADD format. With dice points at 0 or below, only "12" is shown.
		if(0 < diceOptionPoint)
			option_point							= SingletonData<Localization>.Instance.GetLocalizeStr("LOBBY_COMMON_POINTADD", Mathf.RoundToInt(characterOptionPoint).ToString(), Mathf.RoundToInt(diceOptionPoint).ToString() );

		Helper_Linker.SetText(	this, "OptionName_Text", option_name );
		Helper_Linker.SetText(	this, "OptionPoint_Text", option_point );
		
		Sprite spr									= SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_OPTION_ICON, UIUtility.GetCharacter_OptionIcon(CharacterOption));
		Helper_Linker.SetSprite(	this, "OptionIcon_Image", spr );	

		if(null != CharacterOptionBar)
			CharacterOptionBar.Init(characterOptionPoint, maxOptionValue + diceMaxOptionValue);

		// The character bar gets only the character points, while this bar gets the sum. This
		// bar's extra length over the character bar is therefore the dice share.
		if(null != DiceOptionBar)
			DiceOptionBar.Init(characterOptionPoint + diceOptionPoint, maxOptionValue + diceMaxOptionValue);

		if(null != MaxStatBox)
		{
			// The unrounded sum is compared with the combined maximum. For example, 52.0 + 28.0
			// against 50 + 30 reaches 80, so the marker is shown.
			bool enable = (maxOptionValue + diceMaxOptionValue <= characterOptionPoint + diceOptionPoint);
			Helper_UI.SetActive(MaxStatBox, enable);
		}
		
	}
	
	// 현재 옵션 포인트 반환
	private float GetCurrentCharacterOptionPoint()
	{
		return UIUtility.GetCharacter_OptionPoint( CharacterOption, CharacterLevel, CharacterAbilityID );
	}

	// 현재 옵션 포인트 반환
	private float GetCurrentDiceOptionPoint()
	{
		//장착 중인 다이스 확인. 
		//장착중인 다이스 있으면 다이스 포인트 추가
		DICE inUseDice = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.GetInUseDice();
		// The result is 0 when no dice is equipped, when the dice has no GameDB entry, or when
		// none of its four ability slots matches this option. Slots are checked in order, so the
		// first match wins.
		if(inUseDice != null)
		{
			GDS_ClientDefine.GDS_Dice gdsDice = GameDB.instance.FindDice(inUseDice.DICE_ID);
			if(gdsDice != null)
			{
				if(gdsDice.Ability_1 == CharacterOption)
				{
					return UIUtility.GetDice_OptionPoint(gdsDice.AbilityValBase_1, gdsDice.AbilityValMax_1, inUseDice.LEV);
				}
				else if(gdsDice.Ability_2 == CharacterOption)
				{
					return UIUtility.GetDice_OptionPoint(gdsDice.AbilityValBase_2, gdsDice.AbilityValMax_2, inUseDice.LEV);
				}
				else if(gdsDice.Ability_3 == CharacterOption)
				{
					return UIUtility.GetDice_OptionPoint(gdsDice.AbilityValBase_3, gdsDice.AbilityValMax_3, inUseDice.LEV);
				}
				else if(gdsDice.Ability_4 == CharacterOption)
				{
					return UIUtility.GetDice_OptionPoint(gdsDice.AbilityValBase_4, gdsDice.AbilityValMax_4, inUseDice.LEV);
				}
			}
		}
		
		return 0.0f;
	}
#endregion	// Member_Function_Region


#region Static Function

	public static UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot CreateComponent(Transform parent)
	{
		GameObject component 											= UIUtility.CreateComponent_OutGame("UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot");
		GameObject component_ins										= GameObject.Instantiate(component);
		
		component_ins.transform.localScale								= component.transform.localScale;
		component_ins.transform.localPosition							= Vector3.zero;
		// Passing false keeps the copied local scale and the zero local position relative to the
		// new parent.
		component_ins.transform.SetParent(parent, false);
		component_ins.SetActive(false);

		return component_ins.GetComponent<UIComponent_RelatedCharacter_SelectCharacterSubWindow_OptionSlot>();
	}
	#endregion	// Static_Function_Region

}
