using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

using GDS_ClientDefine;

/// <summary>
/// Item tab of the craft window: one of the craft recipes (CraftItem table, by star dust spent)
/// is chosen and made for its star dust and price.
/// </summary>
public class RelatedWorldTour_Craft_Item : SubWindowBase
{
    public Text starDustText;
    public Text priceText;

    List<GDS_CraftItem> _craftList = new List<GDS_CraftItem>();
    int _selectIndex = 0;

    #region Constructor

    #endregion // Constructor

    #region Methods

    public override void OpenSubWindow()
    {
        base.OpenSubWindow();

        _craftList = common.util.singleton<common.GameDB>.instance.DB_CraftItem.DataList.Values.OrderBy(data => data.StardustCount).ToList();
        OnBtnClick_Select(0);
    }

    public void TryUpdate()
    {
        OnBtnClick_Select(_selectIndex);
    }
    #endregion // Methods

    #region Public Method

    /// <summary>
    /// The recipe buttons pass their place in the list, cheapest first.
    /// </summary>
    public void OnBtnClick_Select(int _index)
    {
        if (_index < 0 || _index >= _craftList.Count)
            return;

        _selectIndex = _index;
        Helper_UI.SetText(starDustText, UIUtility.Util_MakeMoneyString_InsertComma(_craftList[_index].StardustCount));
        Helper_UI.SetText(priceText, UIUtility.Util_MakeMoneyString_InsertComma(_craftList[_index].Price));
    }

    public void OnBtnClick_Make()
    {
        if (_selectIndex < 0 || _selectIndex >= _craftList.Count)
            return;

        GDS_CraftItem data = _craftList[_selectIndex];
        ClientLobbyStatus status = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus;
        if (status.CheckCraft_LimitDust(data.StardustCount))
            status.TryCraft_MakeItem(data.ID, data.StardustCount, data.Price);
    }
    #endregion // Public Method
}
