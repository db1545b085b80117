/*
 * Drives one coin of a stack between three visual states: hidden, flying, and resting as one
 * randomly chosen child of the Holder object. PutCoin and GetCoin each activate the matching child
 * animator and give it a start point, an end point and a private completion handler. That handler
 * runs the caller's callbacks and then clears them. GetCoin also stores the player id and amounts
 * so the per-coin callback can report them when the flight lands. Awake must find the PuttingCoin,
 * GettingCoin and Holder children before any toggle method runs, because every toggle uses those
 * fields.
 */
using TILED.Common;
using UnityEngine;
using UnityEngine.UI;
using common.def;

public class GameCoin : MonoBehaviour
{
    /// <summary>
    /// Per-coin arrival callback, given the player id, amount and total amount that GetCoin stored
    /// for this coin.
    /// </summary>
    public delegate void CallbackOnGetAniDone(long who, long addmoney, long addmoneytotal);

    protected GameCoinAnimator_Put PuttingCoin;
    protected GameCoinAnimator_Get GettingCoin;

    protected Transform _IdleHolder;

    protected CallbackOnGetAniDone _OnGetAniDone;
    protected CallbackEmpty OnLastCoinComplete_Put;
    protected CallbackEmpty OnLastCoinComplete_Get;

    /// <summary>
    /// Sort depth set by SetDepth; the animators receive it multiplied by 100, so depth 3 becomes
    /// 300.
    /// </summary>
    protected int _Depth;

    private long _GetCoinWho = 0L;
    private long _GetCoinAmount = 0L;
    private long _GetCoinAmountTotal = 0L;

    private void Awake()
    {
        SetupLinkedComponents();
        SetReady();
    }

    public void PutCoin(Transform trPosFrom, CallbackEmpty OnLastCoinComplete_Put)
    {
        this.OnLastCoinComplete_Put = OnLastCoinComplete_Put;
        ToggleCoins_Putting();
        // The coin flies from trPosFrom to this coin's own position; PuttingCoin is activated
        // first so that its Update drives the flight.
        PuttingCoin.PutTo(trPosFrom, base.transform.position, OnPutDone);
    }
    private void OnPutDone()
    {
        if (OnLastCoinComplete_Put != null)
            OnLastCoinComplete_Put();
        // After a put the coin rests as one random Holder child, and the callback is cleared so a
        // later completion cannot run it again.
        ToggleCoins_Idle();
        OnLastCoinComplete_Put = null;
    }

    public void GetCoin(Transform trPosTo, CallbackOnGetAniDone OnComplete, long Who, long Amount, long AmountTotal, CallbackEmpty OnLastCoinComplete_Get)
    {
        // A second GetCoin before the flight ends overwrites these, so the pending completion
        // reports the newer values.
        _GetCoinWho = Who;
        _GetCoinAmount = Amount;
        _GetCoinAmountTotal = AmountTotal;
        _OnGetAniDone = OnComplete;

        this.OnLastCoinComplete_Get = OnLastCoinComplete_Get;


        ToggleCoins_Getting();
        GettingCoin.GetFromTo(base.transform.position, trPosTo, OnGetDone);
    }
    private void OnGetDone()
    {
        // The per-coin callback runs before the last-coin callback; after a get the Holder
        // children stay hidden.
        if (_OnGetAniDone != null)
            _OnGetAniDone(_GetCoinWho, _GetCoinAmount, _GetCoinAmountTotal);
        if (OnLastCoinComplete_Get != null)
            OnLastCoinComplete_Get();
        _OnGetAniDone = null;
        OnLastCoinComplete_Get = null;
    }

    private void SetupLinkedComponents()
    {
        PuttingCoin = base.transform.FindChild("PuttingCoin").gameObject.GetComponent<GameCoinAnimator_Put>();
        GettingCoin = base.transform.FindChild("GettingCoin").gameObject.GetComponent<GameCoinAnimator_Get>();
        _IdleHolder = base.transform.FindChild("Holder");

        for (int i = 0; i < _IdleHolder.childCount; ++i)
        {
            _IdleHolder.GetChild(i).gameObject.SetActive(false);
        }
    }

    private void SwitchHolders(bool bON)
    {
        for (int i = 0; i < _IdleHolder.childCount; ++i)
        {
            _IdleHolder.GetChild(i).gameObject.SetActive(false);
        }
        if (bON)
        {
            // Random.Range with int bounds excludes the maximum, so the index is 0 to
            // childCount-1.
            int target = UnityEngine.Random.Range(0, _IdleHolder.childCount);
            _IdleHolder.GetChild(target).gameObject.SetActive(true);
        }

    }

    private void SetReady()
    {
        ToggleCoins_Ready();
    }

    public void SetDepth(int Depth)
    {
        _Depth = Depth;
    }

    private void _AdjustDepth(SpriteRenderer ren)
    {
        ren.sortingLayerName = "Coin";
        ren.sortingOrder = _Depth * 100;
    }

    private void ToggleCoins_Ready()
    {
        PuttingCoin.gameObject.SetActive(false);
        GettingCoin.gameObject.SetActive(false);
        SwitchHolders(false);
    }

    private void ToggleCoins_Idle()
    {
        PuttingCoin.gameObject.SetActive(false);
        GettingCoin.gameObject.SetActive(false);
        SwitchHolders(true);
    }

    private void ToggleCoins_Putting()
    {
        PuttingCoin.gameObject.SetActive(true);
        PuttingCoin.SetDepth(_Depth * 100);
        GettingCoin.gameObject.SetActive(false);
        SwitchHolders(false);
    }

    private void ToggleCoins_Getting()
    {
        PuttingCoin.gameObject.SetActive(false);
        GettingCoin.gameObject.SetActive(true);
        GettingCoin.SetDepth(_Depth * 100);
        SwitchHolders(false);
    }
}
