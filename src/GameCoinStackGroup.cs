/*
 * Divides an amount between several coin stacks in proportion to their coin type and sends each
 * share to its stack as a put or a get. Awake collects the stacks from the StackGroups child and
 * then counts them by type to form TotalPoint. PutGetCoins divides by TotalPoint to get the value
 * of one point. The order in Awake matters, because counting reads the collected list.
 */
using System.Collections.Generic;
using TILED.Common;
using UnityEngine;
using common.def;

public class GameCoinStackGroup : MonoBehaviour
{
    public enum MoneyAmountType
    {
        VERY_SMALL = 0,
        SMALL,
        NORMAL,
        BIG,
        VERY_BIG,
    }
    public MoneyAmountType AmountType;

    private int BronzeStackCount = 0, SilverStackCount = 0, GoldStackCount = 0;
    /// <summary>
    /// Sum of weights: 7 per gold, 3 per silver and 1 per bronze stack. It is zero when no stack
    /// has a type, which makes PutGetCoins divide by zero.
    /// </summary>
    private int TotalPoint = 0;

    private const int Gold_PointMul = 7;
    private const int Silver_PointMul = 3;
    private const int Bronze_PointMul = 1;

    protected List<GameCoinStack> CoinStacks = new List<GameCoinStack>();


    //--------------------------------------------------------------
    public void Awake()
    {
        InitCoinStackGroups();
        CountCoinTypes();
    }

    public void PutGetCoins(long who, long AmountMoney, long AmountTotalMoney, bool bPut, CallbackEmpty OnCompleteForLastCoin)
    {
        // Example: stacks GOLD, SILVER and BRONZE give TotalPoint 11, and 1000 gives 90 per point.
        // Gold gets 630, silver 270, and the last stack takes the remaining 100.
        long SplitM = AmountMoney / TotalPoint;
        long SplitTM = AmountTotalMoney / TotalPoint;

        long accM = 0;
        long accTM = 0;

        for (int i = 0; i < CoinStacks.Count; ++i)
        {
            long thisM = 0L;
            long thisTM = 0L;
            bool bLast = false;
            if (i != CoinStacks.Count-1)
            {
                if (CoinStacks[i].Type == GameCoinStack.CoinType.GOLD)
                {
                    thisM = SplitM * Gold_PointMul;
                    thisTM = SplitTM * Gold_PointMul;
                }
                else if (CoinStacks[i].Type == GameCoinStack.CoinType.SILVER)
                {
                    thisM = SplitM * Silver_PointMul;
                    thisTM = SplitTM * Silver_PointMul;
                }
                else if (CoinStacks[i].Type == GameCoinStack.CoinType.BRONZE)
                {
                    thisM = SplitM * Bronze_PointMul;
                    thisTM = SplitTM * Bronze_PointMul;
                }
            }
            else
            {
                // The last stack in list order takes whatever is left, whatever its type, so the
                // shares add up to the full amounts; a NONE stack elsewhere gets 0.
                bLast = true;
                thisM = AmountMoney - accM;
                thisTM = AmountTotalMoney - accTM;
            }

            accM += thisM;
            accTM += thisTM;

            if (bPut)
            {
                // Only the last stack receives the caller's callback, so it reports when that
                // stack's final coin is done, which need not be the last coin of all stacks.
                CoinStacks[i].PutCoins( who, thisM, thisTM, bLast ? OnCompleteForLastCoin : null);
            }
            else
            {
                CoinStacks[i].GetCoins( who, thisM, thisTM, bLast ? OnCompleteForLastCoin : null);
            }
        }
    }

    private void CountCoinTypes()
    {
        BronzeStackCount = 0;
        SilverStackCount = 0;
        GoldStackCount = 0;

        for (int i = 0; i < CoinStacks.Count; ++i)
        {
            if (CoinStacks[i].Type == GameCoinStack.CoinType.BRONZE)
            {
                BronzeStackCount++;
            }
            else if (CoinStacks[i].Type == GameCoinStack.CoinType.SILVER)
            {
                SilverStackCount++;
            }
            else if (CoinStacks[i].Type == GameCoinStack.CoinType.GOLD)
            {
                GoldStackCount++;
            }
        }

        TotalPoint = GoldStackCount * Gold_PointMul + SilverStackCount * Silver_PointMul + BronzeStackCount;
    }

    private void InitCoinStackGroups()
    {
        Transform trHolder = base.transform.FindChild("StackGroups");
        for (int i = 0; i < trHolder.childCount; ++i)
        {
            Transform each = trHolder.GetChild(i);
            GameCoinStack coin = each.GetComponent<GameCoinStack>();
            if (coin != null)
            {
                CoinStacks.Add(coin);
            }
        }
    }



}
