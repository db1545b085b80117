/*
 * Fills a scrolling chat list with message slots and stacks them top to bottom. Each enable
 * reloads a fixed set of entries into _dataList and creates missing slots under the scroll
 * content. It then hides all slots and activates and fills one per entry. Each slot reports when
 * its height settles. Once the last entry reports, Align restacks every active slot, sizes the
 * content to fit and scrolls to the bottom if the content is taller than the view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedClub_MessageList : MonoBehaviour
{
    public RectTransform scrollRectTrans;
    public RectTransform scrollContentRectTrans;

    private List<UIComponent_RelatedClub_MessageSlot> _msgUIList = new List<UIComponent_RelatedClub_MessageSlot>();
    private List<TempData> _dataList = new List<TempData>();
    /// <summary>
    /// Slot creation stops adding once the list already holds this many slots.
    /// </summary>
    private const int MESSAGE_MAX_COUNT = 50; // DB 에 저장할 메시지 개수

    #region [테스트]
    /// <summary>
    /// Per-entry data: whether it is the local player's message, the nickname and the text.
    /// </summary>
    private struct TempData
    {
        public bool isMyMsg;
        public string nickName;
        public string message;

        public TempData(bool _is_my_msg, string _nick_name, string _message)
        {
            isMyMsg = _is_my_msg;
            nickName = _nick_name;
            message = _message;
        }
    }

    void OnEnable()
    {
        Init();
    }

    #endregion

    #region Public Func

    public void Init()
    {
        #region [테스트]
        // Cleared first so repeated enables do not append duplicates.
        _dataList.Clear();
        _dataList.Add(new TempData(false, "닉네임01", "안녕하세요 가입했습니다"));
        _dataList.Add(new TempData(false, "닉네임02", "방가방가"));
        _dataList.Add(new TempData(true, "닉네임03", "으캬캬캬캬캬컄캬캬캬캬으캬캬캬캬캬컄캬캬캬캬으캬캬캬캬캬컄캬캬캬캬으캬캬캬캬캬컄캬캬캬캬으캬캬캬캬캬컄캬캬캬캬으캬캬캬캬캬컄캬캬캬캬"));
        _dataList.Add(new TempData(false, "닉네임04", "가입했습니다가입했습니다가입했습니다가입했습니다가입했습니다"));
        _dataList.Add(new TempData(true, "닉네임03", "오호호호호호호홓호호호호호호호호호호호홓호호호호호호호호호호호호호호호호호호홓"));
        _dataList.Add(new TempData(false, "닉네임05", "활동 열심히 합시당아아아아아아아아아아아"));
        #endregion

        // UI 생성 (미리미리)
        AttachComponent(_dataList.Count);

        // 데이터 셋팅
        SetUIData();
    }
    #endregion

    // UI 셋팅
    private void SetUIData()
    {
        // 가림
        HideAllMessage();

        for (int i = 0, iMax = _msgUIList.Count; i < iMax; ++i)
        {
            if(i < _dataList.Count)
            {
                // Activated before Init so the message coroutine can start; slots beyond the data
                // count stay hidden.
                Helper_UI.SetActive(_msgUIList[i], true);
                _msgUIList[i].Init(i, _dataList[i].isMyMsg, _dataList[i].nickName, _dataList[i].message, Align);
            }
        }
    }

    // 포지션 및 사이즈 재설정 (사이즈가 변할때만 변경)
    private void Align(int _index)
    {
        // 마지막 데이터의 사이즈가 변했으면
        if (_index < _dataList.Count - 1)
            return;

        // Reports from earlier slots are ignored, and only the last entry's report triggers
        // restacking. lastIndex stays -1 when no slot is active.
        int lastIndex = -1;
        float nextHeight = 0f;

        // 포지션 재설정
        for (int i = 0, iMax = _msgUIList.Count; i < iMax; ++i)
        {
            if(_msgUIList[i].isActiveAndEnabled)
            {
                // Y 포지션 셋팅
                int prevIndex = i - 1;
                // Each active slot sits just below the one before it: heights 100 and 80 put slots
                // at y 0, -100 and -180.
                if (prevIndex < 0)
                    nextHeight = 0f;
                else
                    nextHeight += (_msgUIList[prevIndex].Height * -1);

                _msgUIList[i].SetAlign(nextHeight);
                lastIndex = i;
            }
        }

        // 사이즈 셋팅
        if (0 <= lastIndex && null != scrollContentRectTrans)
        {
            Vector2 cotentSize = scrollContentRectTrans.sizeDelta;
            // Content height is the last slot's depth plus its height, e.g. 180 + 60 = 240.
            cotentSize.y = Mathf.Abs(_msgUIList[lastIndex].Pos.y) + _msgUIList[lastIndex].Height;
            scrollContentRectTrans.sizeDelta = cotentSize;

            float scrollHeight = scrollRectTrans.sizeDelta.y;
            float contentHeight = scrollContentRectTrans.sizeDelta.y;

            if (scrollHeight < contentHeight)
            {
                // 스크롤 영역보다 컨텐츠가 클경우 최하단 alignX
                Vector2 newPos = Vector3.zero;
                // Scrolls so the bottom is visible: content 500 and view 300 move the content up
                // by 200.
                newPos.y = contentHeight - scrollHeight;
                scrollContentRectTrans.anchoredPosition = newPos;
            }
            else
                scrollContentRectTrans.anchoredPosition = Vector3.zero;
        }
    }

    // 메시지 모두 숨기기
    private void HideAllMessage()
    {
        for (int i = 0, iMax = _msgUIList.Count; i < iMax; ++i)
        {
            Helper_UI.SetActive(_msgUIList[i], false);
        }
    }

    // 슬롯을 미리미리 생성
    void AttachComponent(int _count)
    {
        // Only grows the pool to the requested count; existing slots are reused and never
        // destroyed.
        if (MESSAGE_MAX_COUNT <= _msgUIList.Count)
            return;

        if (_msgUIList.Count < _count)
        {
            int createCount = _count - _msgUIList.Count;
            for (int i = 0; i < createCount; ++i)
            {
                _msgUIList.Add(UIComponent_RelatedClub_MessageSlot.CreateComponent(scrollContentRectTrans));
            }
        }
    }
}
