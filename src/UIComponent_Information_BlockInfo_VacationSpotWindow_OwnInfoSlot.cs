/*
 * One slot row with Active and Inactive variants, each with its own count text and admission money
 * label. Awake starts the slot in the Inactive look. SetData switches the variant and writes only
 * that variant's labels, so the hidden variant keeps whatever it held before.
 */
using UnityEngine;
using UnityEngine.UI;
using common;
using common.menu;
using common.logic;
using common.logic.game;
using common.systemmessage;
using common.chat.data;
using common.util;
using common.gamedb;

[AddComponentMenu("RenneRa/UIComponent/Information_BlockInfo_VacationSpotWindow/OwnInfoSlot")]
public class UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot : UILinker
{
	void Awake()
	{
		// Component Link
		LinkAllComponent();
        ToggleLinkedObject( "Slot", "Inactive" );
	}

    public void SetData( bool active, string ownCount, long admission )
    {
        if( active )
        {
            ToggleLinkedObject( "Slot", "Active" );

            Helper_Linker.SetText( this, "Active_OwnVacationSpot_Count", ownCount );
            Helper_Linker.SetMoney( this, "Active_AdmissionMoney", admission );
        }
        else
        {
            ToggleLinkedObject( "Slot", "Inactive" );

            Helper_Linker.SetText( this, "Inactive_OwnVacationSpot_Count", ownCount );
            Helper_Linker.SetMoney( this, "Inactive_AdmissionMoney", admission );
        }
    }

	public static UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot CreateComponent(Transform parent)
	{
        GameObject prefabObj = UIUtility.CreateComponent_Ingame( "UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot" );
		GameObject newObj = GameObject.Instantiate( prefabObj );
        // Vector2.one converts to (1, 1, 0), so scale and position get z = 0. They are set before
        // SetParent with worldPositionStays false, so they remain the local values under the new
        // parent.
        newObj.transform.localScale = Vector2.one;
        newObj.transform.localPosition = Vector2.one;
        newObj.transform.SetParent( parent, false );

		return newObj.GetComponent<UIComponent_Information_BlockInfo_VacationSpotWindow_OwnInfoSlot>();
	}
}
