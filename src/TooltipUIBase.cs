/*
 * Base for a tooltip view. Awake caches the RectTransform and calls the subclass's Initialize, and
 * InitData accepts only data of the same tooltip type. Show activates the object and then calls
 * Align, while Hide calls Clear before deactivating. Show does nothing until InitData has
 * succeeded.
 */
using UnityEngine;

// 상속 받아서 사용해주세요.
public abstract class TooltipUIBase : MonoBehaviour
{
    public Margin tooltipMargin;
    public RectTransform rectTransform { get; private set; }
    public DefineTooltip.TooltipType tooltipType { get; protected set; }
    public bool isValidData { get; private set; }
    public bool isActive { get; private set; }

    protected abstract void Initialize();
    protected abstract void SetData(TooltipDataBase _data);
    protected abstract void Clear();
    protected abstract void Align();

    public TooltipUIBase(DefineTooltip.TooltipType _type)
    {
        this.tooltipType = _type;
    }

    private void Awake()
    {
        if(null == rectTransform)
        {
            rectTransform = GetComponent<RectTransform>();
        }

        Initialize();
    }

    public bool InitData(TooltipDataBase _data)
    {
        // A failed call also clears isValidData, so a later Show stays hidden until valid data
        // arrives.
        isValidData = (null != _data && _data.tooltipType == this.tooltipType);

        if(isValidData)
        {
            SetData(_data);
            return true;
        }

        return false;
    }

    public void Show()
    {
        if(isValidData)
        {
            isActive = true;
            gameObject.SetActive(true);
            Align();
        }
    }

    public void Hide()
    {
        // Keyed on activeSelf rather than isActive, so an object activated elsewhere is still
        // cleared.
        if (gameObject.activeSelf)
        {
            Clear();
            gameObject.SetActive(false);
            isActive = false;
        }
    }
}
