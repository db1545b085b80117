/*
 * Shows one selectable country flag and reports its own index to the owner through a callback when
 * clicked. Init takes the owner's selected index and lights the selection mark only on the
 * matching slot. Clear drops the callback so a cleared slot ignores clicks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// Desc : 영역 슬롯
/// 
/// Date : 2016-01-15
/// 
/// </summary>
public class UIComponent_RelatedClub_CountrySlot : MonoBehaviour
{
    public Image countryImage; // 국가 이미지
    public GameObject selectObj; // 선택 마크

    private Action<int> _eventSelect;
    private int _curIndex;

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public void Init(int _cur_index, GDS_ClientDefine.GDS_Country _db_country, int _select_index, Action<int> _func)
    {
        _curIndex = _cur_index;
        _eventSelect = _func;

        // Selection is by index equality: with slot 3 and selected index 3 the mark shows, and any
        // other pair hides it.
        bool isSelect = (_cur_index == _select_index);
        Helper_UI.SetActive(selectObj, isSelect);
        if (null != _db_country) {
            if (null != countryImage) {
                // The flag changes only when a country record is given, so a null record leaves
                // the previous flag in place.
                countryImage.sprite = Singleton.Data.SingletonData<ResourceMgr>.Instance.Load<Sprite>(ResourceMgr.ResType.UI_ATLAS_FLAGS, _db_country.FlagImage);
            }
        }
    }

    /// <summary>
    /// 
    /// 리셋
    /// 
    /// </summary>
    public void Clear()
    {
        // -1 marks the slot as having no assigned index.
        _curIndex = -1;
        if (_eventSelect != null) {
            _eventSelect = null;
        }
        Helper_UI.SetActive(selectObj, false);
    }

    /// <summary>
    /// 
    /// 클릭이벤트 - 선택
    /// 
    /// </summary>
    public void OnBtnClick_Select()
    {
        if (null != _eventSelect) {
            _eventSelect(_curIndex);
        }
    }
}
