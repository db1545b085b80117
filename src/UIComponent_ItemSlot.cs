/*
 * Slot in a scroll list that shows an item's icon and grade frame and switches a linked "State"
 * object between Equip, Lock and Empty. A slot is filled in one of three ways: from a char_item
 * directly, from an owned item UID looked up in the lobby status, or from a group id and grade for
 * an item not owned. Clear resets it for reuse. Clicks go to up to two callbacks, but only while
 * the check mark is hidden. The button stays non-interactable until SetButtonState enables it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using common.dto.game;
using common.dto.web;
using common.util;
using common.def;

/// <summary>
/// 장착된 장비 정보를 담은 슬롯 컴포넌트
/// </summary>
[AddComponentMenu( "RenneRa/UIComponent/ItemSlot" )]
public class UIComponent_ItemSlot : ScrollListItem
{
    /// <summary>
    /// Called with the slot's item UID and the index given when the slot was filled.
    /// </summary>
    public delegate void CallbackMaterial( long itemUID, int index );

    [SerializeField]
    GameObject EmptySlot;


    /// <summary>
    /// Index is only reported back through the material callback; it defaults to 0.
    /// </summary>
    protected int Index;
    protected int GroupID;

    protected GDE_ItemGrade Grade;

    protected UIButton SelfButton;


    /// <summary>
    /// 슬롯 클릭 시 이벤트 핸들러
    /// </summary>
    protected CallbackLong OnEventHandler_SelectSlot;
	protected CallbackMaterial OnEventHandler_SelectMaterialSlot;

    public long ItemUID { get; protected set; }
    public bool IsOwned { get; protected set; }

    protected override void Init()
    {
        SelfButton = GetComponent<UIButton>();
        // Starts disabled; only SetButtonState turns it on, and Clear turns it off again.
        SelfButton.interactable = false;

        base.Init();
    }

    /// <summary>
    /// The material-slot handler is reset here along with the other slot state.
    /// </summary>
    public override void Clear()
    {
        Index = 0;
        ItemUID = 0;
        GroupID = 0;
        IsOwned = false;
        Grade = default(GDE_ItemGrade);
        SelfButton.interactable = false;
        OnEventHandler_SelectSlot = null;
        OnEventHandler_SelectMaterialSlot = null;
        // Hiding the check mark also lets OnBtnClick_Slot react again for the reused slot.
        Helper_Linker.SetActiveLinkedGO( this, "CheckMark", false );
    }

    /// <summary>
    /// 선택시 체크마크 활성화
    /// </summary>
    /// <param name="isCheck"></param>
    public void SetCheckMark( bool isCheck )
    {
        Helper_Linker.SetActiveLinkedGO( this, "CheckMark", isCheck );
    }

    /// <summary>
    /// 버튼 활성화 컨트롤
    /// </summary>
    /// <param name="isActive"></param>
    public void SetButtonState( bool isActive )
    {
        SelfButton.interactable = isActive;
    }

    public bool IsEmptySlot()
    {
        // activeInHierarchy is false whenever any parent is inactive, so a slot that is itself
        // hidden never reports empty.
        return EmptySlot.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// This overload does not set ItemUID, IsOwned or Index, so the click callbacks still report
    /// whatever the slot held before.
    /// </summary>
    public void SetOwnedItem( char_item item )
    {
        SetupComponent( item );
    }

    private void SetupComponent( char_item item )
    {
        GDS_ClientDefine.GDS_CharacterItem data = singleton<common.GameDB>.instance.FindItem( item.id_db, item.grade );

        // When the database has no matching item, the slot's sprites and state are left unchanged.
        if ( data != null )
        {
            Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_ITEM, data.ItemIcon );
            Sprite guid   = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP( data.Grade ) );

            Helper_Linker.SetSprite( this, "Item_Icon", sprite );
            Helper_Linker.SetSprite( this, "Item_Guid", guid );
            Helper_Linker.ToggleLinkedObject( this, "State", "Equip" );
        }
    }

    public void SetOwnedItem( long itemUID, int index = 0 )
    {
        ItemUID = itemUID;
        IsOwned = true;
        Index = index;

        SetupComponent();
    }

    public void SetNotOwnedItemSlot( int groupID, GDE_ItemGrade grade, int index = 0 )
    {
        GroupID = groupID;
        IsOwned = false;
        Grade = grade;
        Index = index;

        SetupComponent();
    }

    /// <summary>
    /// Owned and not-owned slots alike get the icon, the grade frame named by
    /// UIUtility.GetItem_Guid_SP and the Equip state; nothing changes if no item is found.
    /// </summary>
    private void SetupComponent()
    {
        var data = GetDBCharacterItem();
        if ( data == null )
            return;

        Sprite sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_ITEM, data.ItemIcon );
        Sprite guid   = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>( ResourceMgr.ResType.UI_ATLAS_ITEM, UIUtility.GetItem_Guid_SP( data.Grade ) );

        Helper_Linker.SetSprite( this, "Item_Icon", sprite );
        Helper_Linker.SetSprite( this, "Item_Guid", guid );
        Helper_Linker.ToggleLinkedObject( this, "State", "Equip" );
    }

    private GDS_ClientDefine.GDS_CharacterItem GetDBCharacterItem()
    {
        // An owned slot looks its item up by UID in the lobby status and uses its ITEM_ID and
        // GRADE (cast through int); a missing item gives null. A not-owned slot uses GroupID and
        // Grade directly.
        if ( IsOwned )
        {
            CHARACTER_ITEM item = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.FindItemByItemUID( ItemUID );
            if ( item == null )
                return null;

            return singleton<common.GameDB>.instance.FindItem( item.ITEM_ID, (GDE_ItemGrade)(int)item.GRADE );
        }
        else
        {
            return singleton<common.GameDB>.instance.FindItem( GroupID, Grade );
        }
    }

    public void SetLockItemSlot( long level )
    {
        // The level is passed as the parameter of the localized level string.
        string levelText = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr( "LOBBY_COMMON_CHAR_LV", level.ToString() );
        Helper_Linker.ToggleLinkedObject( this, "State", "Lock" );
        Helper_Linker.SetText( this, "LockLevel_Text", levelText );
    }

    public void SetEmptyItemSlot()
    {
        Helper_Linker.ToggleLinkedObject( this, "State", "Empty" );
    }


    public void SetSelectSlotEventHandler( CallbackLong handler )
    {
        OnEventHandler_SelectSlot = handler;
    }

	public void SetSelectMaterialSlotEventHandler( CallbackMaterial handler )
	{
		this.OnEventHandler_SelectMaterialSlot = handler;
	}

    // 버튼 클릭 이벤트 처리
    public void OnBtnClick_Slot()
    {
        // While the check mark shows, a click does nothing. Otherwise the select handler fires
        // first, then the material handler, and both fire if both are set.
        if ( !Helper_Linker.ActiveInHierarchy( this, "CheckMark" ) )
        {
            if ( OnEventHandler_SelectSlot != null )
            {
                OnEventHandler_SelectSlot( ItemUID );
            }
            if ( OnEventHandler_SelectMaterialSlot != null )
            {
                this.OnEventHandler_SelectMaterialSlot( this.ItemUID, this.Index );
            }
        }
    }

    /// <summary>
    /// UIComponent 컴포넌트 생성
    /// </summary>
    public static UIComponent_ItemSlot CreateComponent( Transform parent  )
    {
        // Copies the prefab's scale, and SetParent with worldPositionStays false keeps the zero
        // local position and that scale under the new parent. The object is returned inactive, so
        // the caller must fill and activate it.
        GameObject origUI		= UIUtility.CreateComponent_Common( "UIComponent_ItemSlot" );
        GameObject newObj		= GameObject.Instantiate( origUI );
        newObj.transform.localScale		= origUI.transform.localScale;
        newObj.transform.localPosition	= Vector3.zero;
        newObj.transform.SetParent( parent, false );
		newObj.SetActive(false);    // 초기화 해주기전.. 버튼 방지..

        return newObj.GetComponent< UIComponent_ItemSlot >();
    }
}
