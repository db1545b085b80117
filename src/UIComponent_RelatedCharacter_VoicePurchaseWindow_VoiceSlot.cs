/*
 * One scroll-list row for a character voice. It finds the voice's animation record, shows its
 * localized name in either the owned or the not-owned state, and passes the record's ID to a
 * handler when tapped. Clear resets both IDs and the handler, so a reused row cannot fire a
 * callback from its previous data.
 */
using UnityEngine;
using RenneRa;
using common;
using common.util;
using Singleton.Data;
using common.def;

/// <summary>
/// 보이스 탭 - 보이스 슬롯 
/// </summary>
public class UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot : ScrollListItem 
{
	
#region Variable
	//선택한 캐릭터 CHARACTER_ID
	protected int CharacterID;
	///캐릭터 보이스 GDS_CharacterAni ID
	protected int CharacterAniID;
	
	CallbackInt OnHandler_SelectSlot = null;
	
	#endregion	// Variable Region
	
	#region ScrollListItem Function

	public override void Clear()
	{
		base.Clear ();
		CharacterID = 0;
		CharacterAniID = 0;
		OnHandler_SelectSlot = null;
	}

#endregion	// ScrollListItem_Function_Region
	
	
#region Member Function
	
	//슬롯에 데이터 설정하기
	public void SetVoiceData(int characterID, int characterAniID)
	{
		CharacterID = characterID;
		CharacterAniID = characterAniID;
		
		SetupComponent();
	}

	// 컴포넌트 설정
	private void SetupComponent()
	{
		// With no record for the ID, nothing is updated and the row keeps its earlier text and
		// state.
		GDS_ClientDefine.GDS_CharacterAni gdsCharacterAni = GameDB.instance.FindCharacterAni(CharacterAniID);
		if(gdsCharacterAni != null)
		{
			string voice_name = SingletonData<Localization>.Instance.GetLocalizeStr(gdsCharacterAni.LocalizeKey);

			//보유중일 때
			if(AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.IsPurchasedVoiceFromCharID(CharacterID))
			{
				Helper_Linker.SetText(this, "Active_Voice_Text", voice_name );
				// Selects the "Active" entry of the linked "State" group; the else branch selects
				// "Deactive".
				Helper_Linker.ToggleLinkedObject(this, "State", "Active");
			}
			//구매하지 않았을 때
			else
			{
				Helper_Linker.SetText(this, "DeActive_Voice_Text", voice_name );
				Helper_Linker.ToggleLinkedObject(this, "State", "Deactive");
			}
		}
	}
	
	//슬롯 누르기 이벤트 핸들러 설정
	public void SetEventHandler(CallbackInt handler)
	{
		OnHandler_SelectSlot = handler;
	}
	
	//슬롯 누르기 이벤트 발생 메소드
	public void OnBtnClick_Slot()
	{
		//핸들러 호출
		if(OnHandler_SelectSlot != null)
		{
			// Sends the voice record ID, not the character ID. After Clear the handler is null, so
			// nothing is sent.
			OnHandler_SelectSlot(CharacterAniID);
		}
	}
#endregion	// Member_Function_Region
	
	
#region Static Function
	
	public static UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot CreateComponent(Transform parent)
	{
		GameObject component 											= UIUtility.CreateComponent_OutGame("UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot");
		GameObject component_ins										= GameObject.Instantiate(component);
		
		component_ins.transform.localScale								= component.transform.localScale;
		component_ins.transform.localPosition							= Vector3.zero;
		component_ins.transform.SetParent(parent, false);
		component_ins.SetActive(false);

		return component_ins.GetComponent<UIComponent_RelatedCharacter_VoicePurchaseWindow_VoiceSlot>();
	}
	#endregion	// Static_Function_Region

}
