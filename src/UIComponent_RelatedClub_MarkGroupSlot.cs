/*
 * Shows one titled group of club marks as a grid of slots, six per row. Init activates the group,
 * stores the mark list and sets the title from the group enum's name. It then creates any missing
 * slots under slotTrans and fills them. Align sizes the group's height to its number of rows and
 * then places it at the given y.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedClub_MarkGroupSlot : MonoBehaviour
{
    public Transform slotTrans;
    public Text groupTitleText;

    /// <summary>
    /// Slots are only ever added, never removed, so this list can be longer than a later, shorter
    /// data list.
    /// </summary>
    private List<UIComponent_RelatedClub_MarkSlot> _slotList = new List<UIComponent_RelatedClub_MarkSlot>();
    private List<GDS_ClientDefine.GDS_ClubMark> _dataList;
    private GDE_StarGroup _groupType = GDE_StarGroup.GDE_SG_None;

    /// <summary>
    /// Heights captured on first sizing: the group's own height covers one row, and the slot height
    /// is added for each extra row.
    /// </summary>
    private float _defaultHeight = 0f;
    private float _defaultSlotHeight = 0f;
    private const int XCount = 6; // 가이드에서 지정

    public RectTransform rectTrans
    {
        get;
        private set;
    }

    #region Public Func
    public void Init(GDE_StarGroup _group_type, List<GDS_ClientDefine.GDS_ClubMark> _list)
    {
        Helper_UI.SetActive(this.gameObject, true);

        // 할당
        _groupType = _group_type;
        _dataList = _list;

        // 단체 문구
        if (null != groupTitleText)
            groupTitleText.text = Singleton.Data.SingletonData<Localization>.Instance.GetLocalizeStr(_group_type.ToString());

        // UI 생성 (미리미리)
        AttachComponent();

        // 먼저 데이터 셋팅
        SetUIData();
    }

    public void Align(float _posY)
    {
        // Fetched lazily here; SetSize and SetPosition do nothing until it is set.
        if (null == rectTrans)
            rectTrans = GetComponent<RectTransform>();

        SetSize();
        SetPosition(_posY);
    }
    #endregion

    // 포지션 셋팅
    private void SetPosition(float _posY)
    {
        if(null != rectTrans)
        {
            // 포지션 셋팅
            Vector2 pos = rectTrans.anchoredPosition;
            pos.y = _posY;
            rectTrans.anchoredPosition = pos;
        }
    }

    // 사이즈 셋팅
    private void SetSize()
    {
        if (null != rectTrans)
        {
            // Captured only while still 0, so the first sizing fixes the one-row height.
            if (0 == _defaultHeight)
                _defaultHeight = rectTrans.sizeDelta.y;

            if (0 == _defaultSlotHeight)
                _defaultSlotHeight = 0 < _slotList.Count ? _slotList[0].DefaultHeight : 0f;

            // 사이즈 설정
            Vector2 size = rectTrans.sizeDelta;
            if(XCount < _slotList.Count)
            {
                // Counts rows beyond the first. With 14 slots, 14 / 6 = 2, minus 1 is 1, plus 1
                // for the remainder 2 gives 2 extra rows, so the height is the default plus 2 slot
                // heights. 12 slots give 1 extra row.
                int yCount = (_slotList.Count / XCount) - 1;
                yCount += 0 < (_slotList.Count % XCount) ? 1 : 0;
                size.y = _defaultHeight + (yCount * _defaultSlotHeight);
            }
            else
                size.y = _defaultHeight;
                

            rectTrans.sizeDelta = size;
        }
    }

    /// <summary>
    /// UI 셋팅
    /// </summary>
    public void SetUIData()
    {
        // Fills only when slot and data counts match exactly; if an earlier Init left more slots
        // than the current list has, no slot is filled.
        if (_slotList.Count != _dataList.Count)
            return;

        // 데이터 셋팅
        for (int i = 0, iMax = _dataList.Count; i < iMax; ++i)
        {
            _slotList[i].Init(_dataList[i]);
        }
    }

    // 슬롯을 미리미리 생성
    private void AttachComponent()
    {
        if (_slotList.Count < _dataList.Count)
        {
            int createCount = _dataList.Count - _slotList.Count;
            for (int i = 0; i < createCount; ++i)
            {
                _slotList.Add(UIComponent_RelatedClub_MarkSlot.CreateComponent(slotTrans));
            }
        }
    }

    #region Static Func
    public static UIComponent_RelatedClub_MarkGroupSlot CreateComponent(Transform parent)
    {
        GameObject refObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedClub_MarkGroupSlot");
        GameObject newObj = Instantiate(refObj);

        newObj.transform.localScale = Vector3.one;
        newObj.transform.localPosition = Vector3.zero;
        // worldPositionStays false keeps the local scale and position just set; the object starts
        // inactive and Init activates it.
        newObj.transform.SetParent(parent, false);
        newObj.SetActive(false);

        return newObj.GetComponent<UIComponent_RelatedClub_MarkGroupSlot>();
    }
    #endregion
}
