/*
 * Shows a long amount on a sibling UI Text, either set at once or counted from the current value
 * to a target over time. Every setter goes through the Money property, which rebuilds the whole
 * string: an optional leading + or -, then the value in the chosen notation. SetMoneyWithAni only
 * records the target. Update then advances a small step machine by one step per frame: start,
 * delay and interpolation, then a final exact set and the callback. Any direct setter resets the
 * step to NONE, which stops a running count without firing its callback.
 */
using UnityEngine;
using common.util;
using UnityEngine.UI;
using common.def;

[AddComponentMenu("RenneRa/UIComponent/MoneyText")]
public class UIComponent_MoneyText : MonoBehaviour
{
    public enum MoneyNotation
    {
        SIMPLE = 0,
        GENERAL,
    }

    public enum MoneyFrontSpecialSymbols
    {
        NONE = 0,
        ADDITION,
        SUBTRACTION
    }

    private enum InternalStep
    {
        NONE = 0,
        START_MONEY_CHANGE_ANI,
        WAITDONE_ANI,
        END_MONEY_CHANGE_ANI,
    }

    /// <summary>
    /// Last value shown and the starting point of any count; text written by SetMoney(string) does
    /// not change it.
    /// </summary>
    long _Money;               // 현재 값

    public UnityEngine.UI.Text LinkedText { get; protected set; }
    public long Money
    {
        get
        {
            return _Money;
        }
        // The Text is fetched here so the setter works even before Awake. The sign is only a
        // prefix and the value is formatted as given, so callers pass a magnitude when a symbol is
        // set. Zero never gets a sign. If the notation matches neither case, the text ends up as
        // the prefix alone.
        protected set
        {
            if (LinkedText == null) LinkedText = GetComponent<Text>();
            _Money = value;

            LinkedText.text = string.Empty;
            if (ToMoneyColor != Color.clear)
            {
                LinkedText.color = ToMoneyColor;
            }

            if (_Money != 0)
            {
                if (CurrentMoneyFrontSpecialSymbols == MoneyFrontSpecialSymbols.ADDITION)
                {
                    LinkedText.text = "+";
                }
                else if (CurrentMoneyFrontSpecialSymbols == MoneyFrontSpecialSymbols.SUBTRACTION)
                {
                    LinkedText.text = "-";
                }
            }

            if (CurrentMoneyNotation == MoneyNotation.SIMPLE)
            {
                LinkedText.text += UIUtility.Util_MakeMoneyString_Simple(_Money);
            }
            else if (CurrentMoneyNotation == MoneyNotation.GENERAL)
            {
                LinkedText.text += UIUtility.Util_MakeMoneyString_InsertComma(_Money);
            }
        }
    }

    protected long ToMoney;            // 목표 값
    protected float Duration;          // 현재 값이 목표값까지 도달하는데 까지 걸리는 시간 0이면 한번에 도달
    protected Color ToMoneyColor;
    protected CallbackEmpty OnComplete;

    public MoneyNotation CurrentMoneyNotation = MoneyNotation.SIMPLE;
    public MoneyFrontSpecialSymbols CurrentMoneyFrontSpecialSymbols = MoneyFrontSpecialSymbols.NONE;

    InternalStep CurStep = InternalStep.NONE;


    float Delay = 0.0f;
    float AniDuration = 0.0f;
    long FromMoney = 0;
    void Awake()
    {
        if( LinkedText == null )
        {
            LinkedText = GetComponent<Text>();
            Money = 0;
        }
    }

    void Update()
    {
        UpdateStep();
    }

    public void SetMoney(long ToMoney)
    {
        Money = ToMoney;
        CurStep = InternalStep.NONE;
    }

    public void SetMoney_Notation(long ToMoney)
    {
        // SIMPLE when the utility accepts the value, otherwise GENERAL with commas.
        CurrentMoneyNotation = UIUtility.Util_CheckMoney_Simple(ToMoney) ? MoneyNotation.SIMPLE : MoneyNotation.GENERAL;
        Money = ToMoney;

        CurStep = InternalStep.NONE;
    }

    public void SetMoney(string ToMoney)
    {
        if (LinkedText == null ) LinkedText = GetComponent<Text>();

        LinkedText.text = ToMoney;
        CurStep = InternalStep.NONE;
    }
    
    public void SetMoney_Notation_WithAni(long ToMoney, float delay, float duration)
    {
        if( duration > 0.0f )
        {
            // The notation is fixed from the target before counting, so every intermediate value
            // uses the same format.
            CurrentMoneyNotation = UIUtility.Util_CheckMoney_Simple(ToMoney) ? MoneyNotation.SIMPLE : MoneyNotation.GENERAL;
            SetMoneyWithAni(ToMoney, duration, null, delay);
        }
        else
        {
            SetMoney_Notation(ToMoney);
        }
    }

    public void SetMoney_Notation(long ToMoney, GDE_PriceType PriceType)
    {
        CurrentMoneyNotation = (PriceType == GDE_PriceType.GDE_PT_Poly) ? MoneyNotation.SIMPLE : MoneyNotation.GENERAL;
        Money = ToMoney;
        
        CurStep = InternalStep.NONE;
    }

    public void SetMoney_SpecialSymbols(long ToMoney)
    {
        // Zero picks SUBTRACTION, but the Money setter omits the sign for zero. A negative amount
        // is shown by its magnitude: -500 sets SUBTRACTION, then Money is reassigned to 500,
        // giving "-" plus 500 formatted.
        CurrentMoneyFrontSpecialSymbols = (ToMoney > 0) ? MoneyFrontSpecialSymbols.ADDITION : MoneyFrontSpecialSymbols.SUBTRACTION;
        Money = ToMoney;
        if( Money < 0 )
        {
            Money = -ToMoney;
        }
        
        CurStep = InternalStep.NONE;
    }

    public void SetMoneyColor(Color ToMoneyColor)
    {
        // Before the Text is linked, the color is kept and applied on the next Money set, such as
        // the one in Awake. Once linked, it is applied at once and the stored color is cleared so
        // later sets do not override it.
        if( LinkedText == null )
        {
            this.ToMoneyColor = ToMoneyColor;
        }
        else
        {
            this.ToMoneyColor = Color.clear;
            LinkedText.color = ToMoneyColor;  
        }      
    }

    public void SetMoneyWithAni(long DestMoney, float Duration, CallbackEmpty OnComplete, float Delay = 0.0f)
    {
        ToMoney = DestMoney;
        
        this.Delay = Delay;
        this.Duration = Duration;
        this.OnComplete = OnComplete;

        CurStep = InternalStep.START_MONEY_CHANGE_ANI;
    }

    private void UpdateStep()
    {
        switch( CurStep )
        {
            case InternalStep.START_MONEY_CHANGE_ANI:
                UpdateStep_START_MONEY_CHANGE_ANI();
                break;
            case InternalStep.WAITDONE_ANI:
                UpdateStep_WAITDONE_ANI();
                break;
            case InternalStep.END_MONEY_CHANGE_ANI:
                UpateStep_END_MONEY_CHANGE_MONEY();
                break;
        }
    }

    private void UpdateStep_START_MONEY_CHANGE_ANI()
    {
        // The start value is sampled on the first frame after the call. Equal values skip to the
        // final step, which still fires OnComplete.
        AniDuration = Duration;
        FromMoney = _Money;

        if( FromMoney == ToMoney )
        {
            CurStep = InternalStep.END_MONEY_CHANGE_ANI;
        }
        else
        {
            CurStep = InternalStep.WAITDONE_ANI;
        }
    }

    private void UpdateStep_WAITDONE_ANI()
    {
        // The frame that uses up the delay still returns, so counting begins on the following
        // frame; leftover delay is not carried over.
        if( Delay > 0.0f )
        {
            Delay -= Time.deltaTime;
            return;
        }
        else
        {
            Delay = 0.0f;
        }

        AniDuration -= Time.deltaTime;
        // Percent is the elapsed share of Duration. Example: Duration 2 with 1.5 s left gives
        // 0.25, so counting from 100 to 500 shows 100 + (long)(400 * 0.25) = 200.
        float Percent = 1.0f - Mathf.Clamp01(AniDuration / Duration);
        if( Percent >= 1.0f )
        {
            CurStep = InternalStep.END_MONEY_CHANGE_ANI;
            return;
        }

        Money = FromMoney + (long)((ToMoney - FromMoney) * Percent);
    }

    private void UpateStep_END_MONEY_CHANGE_MONEY()
    {
        // Ends on the exact target, fires the callback once and goes idle.
        Money = ToMoney;

        if (OnComplete != null)
            OnComplete();

        CurStep = InternalStep.NONE;
    }
}
