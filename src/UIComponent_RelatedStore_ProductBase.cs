using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 
/// desc : 상점 상품 베이스 컨테이너
/// 
/// Date : 2016-01-18
/// 
/// </summary>
public class UIComponent_RelatedStore_ProductBase : MonoBehaviour
{
    /// <summary>
    /// 
    /// desc : 상점 상품품 그룹 타입
    /// 
    /// </summary>
    public enum ShopGroupType : int
    {
        /// <summary>
        /// Each container subclass passes its own group type to the base constructor.
        /// </summary>
        RotationPack,    // 로테이션 팩
        StarCard,        // 스타 카드
        Gacha,           // 뽑기
        Currency,        // 마일리지리
        Package,         // 패키지
        Notice,          // 안내
    }

    public GridLayoutGroup layoutGroup;

    /// <summary>
    /// The container size captured on the first Init; Align always grows from this base height.
    /// </summary>
    private Vector2 _defaultProductSize = Vector2.zero;
    private RectTransform _layoutRectTrans;

    /// <summary>
    /// 
    /// 상점 그룹 타입
    /// 
    /// </summary>
    public ShopGroupType productType { get; protected set; }

    /// <summary>
    /// 
    /// 서브 카테고리 타입
    /// 
    /// </summary>
    public GDE_ShopSubCategoryType subCategoryType { get; private set; }

    /// <summary>
    /// 
    /// 상품 그룹 둘레
    /// 
    /// </summary>
    public RectTransform rectTransform { get; private set; }

    /// <summary>
    /// 
    /// 상품 그룹 크기
    /// 
    /// </summary>
    public Vector2 productGroupSize { get { return (null != rectTransform) ? rectTransform.sizeDelta : Vector2.zero; } }

    /// <summary>
    /// 
    /// Constructor
    /// 
    /// </summary>
    public UIComponent_RelatedStore_ProductBase(ShopGroupType _type)
    {
        this.productType = _type;
    }

    /// <summary>
    /// 
    /// 상점 상품 그룹의 ModelView 세팅
    /// 
    /// </summary>
    public virtual void SetUIData()
    {
    }

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public void Init(GDE_ShopSubCategoryType _type)
    {
        this.subCategoryType = _type;

        // The size is captured only once, so later Align calls never stack on an already grown
        // height.
        if (null == rectTransform) {
            rectTransform = this.GetComponent<RectTransform>();
            _defaultProductSize = rectTransform.sizeDelta;
        }

        if (null != layoutGroup && null == _layoutRectTrans) {
            _layoutRectTrans = layoutGroup.GetComponent<RectTransform>();
        }
    }

    /// <summary>
    /// 
    /// 초기화
    /// 
    /// </summary>
    public void Init()
    {
        if (null == rectTransform) {
            rectTransform = this.GetComponent<RectTransform>();
            _defaultProductSize = rectTransform.sizeDelta;
        }

        if (null != layoutGroup && null == _layoutRectTrans) {
            _layoutRectTrans = layoutGroup.GetComponent<RectTransform>();
        }
    }

    /// <summary>
    /// 
    /// 그리드 레이아우숭 Item 개수만금 사이즈 조정
    /// 
    /// </summary>
    protected void Align(int _item_count)
    {
        if (null != layoutGroup) {
            // Cells per row come from the grid width. The default size already holds one row, so
            // the extra-row count starts at -1.
            int lineCellCount = (int)(_layoutRectTrans.rect.width / layoutGroup.cellSize.x); // 한줄 아이템 개수
            // Example: width 600 with cells 200 wide gives 3 per row. With 7 items, 7/3 = 2, minus
            // 1 leaves 1, and the remainder of 1 adds a row, so 2 extra rows.
            int lineGridCount = (_item_count / lineCellCount) - 1; // 라인수
            int remainCell = _item_count % lineCellCount;
            lineGridCount += (0 < remainCell) ? 1 : 0;

            // Extra height equals the cell height times the extra rows; spacing and padding are
            // not added.
            float alignSpacingY = layoutGroup.cellSize.y * lineGridCount; // 높이 
            Vector2 groupSize = _defaultProductSize;
            groupSize.y += alignSpacingY;
            rectTransform.sizeDelta = groupSize;
        }
    }
}
