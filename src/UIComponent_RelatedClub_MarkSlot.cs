/*
 * Shows one selectable club mark and highlights it when its ID matches the mark ID selected in
 * LobbyStatus. Clicking writes its ID there and asks LobbyStatus to refresh the mark list.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UIComponent_RelatedClub_MarkSlot : MonoBehaviour
{
    public Image markImage;
    public GameObject selectObj;

    /// <summary>
    /// Row height the group slot adds for each extra line of marks.
    /// </summary>
    private const float DEFAULT_HEIGHT = 92f;
    private int _markID = 0;

    public float DefaultHeight
    {
        get { return DEFAULT_HEIGHT; }
    }

    #region Public Func
    public void Init(GDS_ClientDefine.GDS_ClubMark _db_mark)
    {
        // A null mark leaves the slot in its previous state, including inactive if it was just
        // created.
        if (null == _db_mark)
            return;

        _markID = _db_mark.ID;

        Helper_UI.SetActive(this.gameObject, true);

        // 클럽마크 설정
        if (null != markImage)
            markImage.sprite = UIUtility.LoadSprite_ClubMark(_db_mark.ID);

        // 선택한 버튼이면 선택 표시
        bool isCheck = AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.selectClubMarkID == _db_mark.ID;
        Helper_UI.SetActive(selectObj, isCheck);
    }
    #endregion

    #region Event Func
    public void OnBtnClick_Select()
    {
        // The stored ID is the one from the last Init; it is 0 if Init never received a mark.
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.selectClubMarkID = _markID;
        AbstractGlobalInstance<LobbyManager>.Get().LobbyStatus.UpdateUI_ClubMarkList();
    }
    #endregion

    #region Static Func
    public static UIComponent_RelatedClub_MarkSlot CreateComponent(Transform parent)
    {
        GameObject refObj = UIUtility.CreateComponent_OutGame("UIComponent_RelatedClub_MarkSlot");
        GameObject newObj = Instantiate(refObj);

        newObj.transform.localScale = Vector3.one;
        newObj.transform.localPosition = Vector3.zero;
        newObj.transform.SetParent(parent, false);
        newObj.SetActive(false);

        return newObj.GetComponent<UIComponent_RelatedClub_MarkSlot>();
    }
    #endregion
}
