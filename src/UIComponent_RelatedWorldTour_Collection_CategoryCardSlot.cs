/*
 * Star card slot in a collection category list. Init stores the entry and a select callback, shows
 * a not-owned overlay when the account lacks the card, and fills the image, name, title and team
 * logo from the card's game data row. The team box is hidden when the row has no group image path.
 * Clicking passes the card's StarCardID to the callback, and Clear drops both references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Protocols;
using common.util;

public class UIComponent_RelatedWorldTour_Collection_CategoryCardSlot : ScrollListItem
{
    public GameObject       notOwnedObj;

    private GDS_ClientDefine.GDS_CollectionList _dbCollectionGroup = null;
    private System.Action<int> _eventSelectBlackCard = null;


    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void Clear()
    {
        _eventSelectBlackCard = null;
        _dbCollectionGroup = null;
    }

    public void Init(GDS_ClientDefine.GDS_CollectionList _data, System.Action<int> _func)
    {
        _eventSelectBlackCard = _func;
        _dbCollectionGroup = _data;

        // _data is dereferenced here without a check, so Init needs a non-null entry.
        bool is_own = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.HasOwnedStarCard(_dbCollectionGroup.StarCardID);
        Helper_UI.SetActive(notOwnedObj, !is_own);

        GDS_ClientDefine.GDS_StarCard starcard_data = common.util.singleton<common.GameDB>.instance.FindStarCard(_dbCollectionGroup.StarCardID);
        // If no row exists for this ID, only the overlay changes and the image and texts keep what
        // they showed before.
        if(starcard_data != null)
        {
            Helper_Linker.SetSprite(this, "StarCard_Image", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_TEXTURE_STARCARD, starcard_data.ImgName));
            Helper_Linker.SetText(this, "Name", UIUtility.GetStarCard_Name_LK(starcard_data.Name));
            Helper_Linker.SetText(this, "Title", UIUtility.GetStarCard_Title_LK(starcard_data.Title));
            if (!string.IsNullOrEmpty(starcard_data.Group_Img_Path))
            {
                Helper_Linker.SetSprite(this, "Team", Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_STARCARD_FRAME, starcard_data.Group_Img_Path));
                Helper_Linker.SetActiveLinkedGO(this, "TeamBox", true);
            }
            else
            {
                Helper_Linker.SetActiveLinkedGO(this, "TeamBox", false);
            }
        }
    }


    #endregion // Methods

    #region Public Method

    public void OnBtnClick_Select()
    {
        // After Clear, the callback is null, so a click does nothing.
        if(_eventSelectBlackCard != null)
        {
            _eventSelectBlackCard(_dbCollectionGroup.StarCardID);
        }
    }
    #endregion // Public Method
}
