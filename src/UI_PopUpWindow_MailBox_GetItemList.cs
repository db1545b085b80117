/*
 * Summarizes the items collected from mail, for either one mail or a batch. Each attachment is
 * resolved to an item ID and count through the lobby status, then merged into a dictionary keyed
 * by reward type, so an item repeated under the same type appears once with its counts summed. The
 * dictionary is then flattened into a list that the scroll content reads by index when it draws
 * rows. Hiding empties both collections and the scroll content.
 */
using System.Collections.Generic;

public class UI_PopUpWindow_MailBox_GetItemList : UI_PopUpWindow_Base {

    /// <summary>
    /// One summary row; value keeps the second attachment value of the first mail that added this
    /// item.
    /// </summary>
    private struct MailBox_GetItemData
    {
        public GDE_RewardType type;
        public int id;
        public long count;
        public long value;

        public void SetData(GDE_RewardType _reward_type, int _id, long _count, long _value)
        {
            type = _reward_type;
            id = _id;
            count = _count;
            value = _value;
        }
    }

    public UI_ScrollContent_GetMailList scrollContent;

    UILinker Linker;

    //===================================================
    // collections
    //===================================================
    private Dictionary<GDE_RewardType, List<MailBox_GetItemData>> _getItemDic = new Dictionary<GDE_RewardType, List<MailBox_GetItemData>>();
    /// <summary>
    /// Flattened rows in the dictionary's enumeration order; the scroll list indexes into this
    /// list.
    /// </summary>
    private List<MailBox_GetItemData> _getItemList = new List<MailBox_GetItemData>();

    //=================================================
    // Constants
    //=================================================
    public UI_PopUpWindow_MailBox_GetItemList() : base(RenneRa.Window.WindowID.POPUP_WINDOW_GET_MAIL_LIST)
    {

    }

    //=================================================
    // View
    //=================================================
    protected override void InitWindow()
    {
        Linker = GetComponent<UILinker>();
        Linker.LinkAllComponent();
        base.InitWindow();
    }

    public override void ShowWindow(bool isAnimation)
    {
        base.ShowWindow(isAnimation);

        if (null != scrollContent)
        {
            scrollContent.eventUpdateItem = OnScrollUpdateListItem;
        }
    }

    public override void HideWindow(bool isAnimation)
    {
        _getItemDic.Clear();
        _getItemList.Clear();
        if (null != scrollContent)
        {
            scrollContent.Clear();
        }

        base.HideWindow(isAnimation);
    }

    public void Init(common.dto.web.MAIL _data)
    {
        // Each Init starts a new summary; the flat list is rebuilt from the dictionary in
        // ConvertDicToList.
        _getItemDic.Clear();
        AddItemDic((GDE_RewardType)_data.ATTACH_TYPE, _data.ATTACH_VALUE_1, _data.ATTACH_VALUE_2);

        ConvertDicToList();
        TryListUpdate();
    }

    public void Init(List<common.dto.web.MAIL> _response)
    {
        _getItemDic.Clear();
        common.dto.web.MAIL data = null;
        for (int i = 0, cnt = _response.Count; i < cnt; ++i)
        {
			//Heart는 획득필요 없으니까 뺌.
			if (_response[i].ATTACH_TYPE != (int)GDE_RewardType.GDE_RT_None)
            {
                data = _response[i];
                if (null != data)
                {
                    AddItemDic((GDE_RewardType)data.ATTACH_TYPE, data.ATTACH_VALUE_1, data.ATTACH_VALUE_2);
                }
            }
        }

        ConvertDicToList();
        TryListUpdate();
    }

    //=================================================
    // Data
    //=================================================
    private void TryListUpdate()
    {
        if (null != scrollContent)
        {
            scrollContent.TryListUpdate(_getItemList.Count, false);
        }
    }

    private void OnScrollUpdateListItem(int _index, UIComponent_PopUp_MailBox_GetItemSlot _mail_slot)
    {
        // An out-of-range index leaves the slot untouched.
        if (0 <= _index && _index < _getItemList.Count)
        {
            MailBox_GetItemData data = _getItemList[_index];
            _mail_slot.Init(data.type, data.id, data.count, data.value);
        }
    }

    private void ConvertDicToList()
    {
        _getItemList.Clear();
        if (0 < _getItemDic.Count)
        {
            var typer = _getItemDic.GetEnumerator();
            while (typer.MoveNext())
            {
                List<MailBox_GetItemData> valueList = typer.Current.Value;
                for (int i = 0, cnt = valueList.Count; i < cnt; ++i)
                {
                    _getItemList.Add(valueList[i]);
                }
            }
        }
    }

    private MailBox_GetItemData CreateItemData(GDE_RewardType _type, int _id, long _count, long _value)
    {
        MailBox_GetItemData data = new MailBox_GetItemData();
        data.SetData(_type, _id, _count, _value);
        return data;
    }

    private void AddItemDic(GDE_RewardType _type, long _value1, long _value2)
    {
        // The lobby status turns the raw attachment values into an item ID and a count, so how the
        // two values are read depends on the reward type.
        int id = (int)LobbyManager.Get().LobbyStatus.GetItemID(_type, _value1);
        long count = LobbyManager.Get().LobbyStatus.GetItemCount(_type, _value1, _value2);

        List<MailBox_GetItemData> dataList;
        if (_getItemDic.TryGetValue(_type, out dataList))
        {
            
            // For example, two mails that each give 100 of item 5 under the same type produce one
            // row with a count of 200.
            int dataIndex = dataList.FindIndex((MailBox_GetItemData data) => data.id == id);
            if (0 <= dataIndex)
            {
                // MailBox_GetItemData is a struct, so the row is copied, changed and written back;
                // changing the copy alone would leave the list as it was.
                MailBox_GetItemData data = dataList[dataIndex];
                data.count += count;
                dataList[dataIndex] = data;
            }
            else
            {
                dataList.Add(CreateItemData(_type, id, count, _value2));
            }
        }
        else
        {
            dataList = new List<MailBox_GetItemData>();
            dataList.Add(CreateItemData(_type, id, count, _value2));
            _getItemDic.Add(_type, dataList);
        }
    }
}
