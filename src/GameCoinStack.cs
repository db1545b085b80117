/*
 * Splits a money amount across the coins of one stack and releases each coin after its own delay.
 * PutCoins and GetCoins compute per-coin shares and queue one timed command per coin. Update
 * counts every command's delay down and passes expired ones to a handler chosen by type. A GET
 * command starts the coin's flight toward the player's coin mark in GameUI. The coin list is
 * filled once in Awake from the Stack child, and each command's CoinStackID indexes into it.
 */
using System.Collections.Generic;
using TILED.Common;
using UnityEngine;
using common.def;

public class GameCoinStack : MonoBehaviour
{
    public enum CoinType
    {
        NONE = 0,

        BRONZE,
        SILVER,
        GOLD
    }
    public CoinType Type;

    private class StackCmd
    {
        public StackCmdType Type;
        /// <summary>
        /// Seconds left before the command runs; UpdateCommand subtracts deltaTime from it each
        /// frame.
        /// </summary>
        public float Delay;
        /// <summary>
        /// Index into Coins, which follows the sibling order under Stack.
        /// </summary>
        public int CoinStackID;

        public Transform ParamTr;
        public long Who;
        public long AmountMoney;
        public long AmountTotalMoney;
        public CallbackEmpty OnComleteForLastCoin;
    }

    private enum StackCmdType
    {
        NONE = 0,

        PUT_COINS,
        GET_COINS,
    }

    protected List<GameCoin> Coins = new List<GameCoin>();

    private List<StackCmd> _CmdQueue = new List<StackCmd>();


    // Use this for initialization
    void Awake()
    {
        AdjustAllCoinDepth();
        InitCoins();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateCommand();
    }


    public void PutCoins(long who, long AmountMoney, long AmountTotalMoney, CallbackEmpty OnCompleteForLastCoin)
    {
        float fAccDelay = 0.0f;

        // Integer split with the remainder going to the last coin: 1000 over 3 coins gives 333,
        // 333 and 334. Coins must be non-empty, or the long division throws.
        long SplitM = AmountMoney / Coins.Count;
        long SplitTM = AmountTotalMoney / Coins.Count;

        long accM = 0;
        long accTM = 0;

        for (int i = 0; i < Coins.Count; ++i)
        {
            // Delays accumulate, so each coin is released 0.05 to 0.1 s after the previous one.
            fAccDelay += UnityEngine.Random.Range( 0.05f, 0.1f);

            StackCmd NewStackCmd = new StackCmd();
            NewStackCmd.Type        = StackCmdType.PUT_COINS;
            NewStackCmd.Delay          = fAccDelay;
            NewStackCmd.CoinStackID = i;
            NewStackCmd.Who        = who;
            // The target transform is looked up from GameUI when the command is queued, not when
            // it runs.
            NewStackCmd.ParamTr     = AbstractGlobalInstance<GameUI>.Get().GetPlayerStatusCoinMarkPos( who);

            if( i != Coins.Count-1)
            {
                NewStackCmd.AmountMoney = SplitM;
                NewStackCmd.AmountTotalMoney = SplitTM;

                accM += NewStackCmd.AmountMoney;
                accTM += NewStackCmd.AmountTotalMoney;
            }
            else
            {
                NewStackCmd.AmountMoney = AmountMoney - accM;
                NewStackCmd.AmountTotalMoney = AmountTotalMoney - accTM;
                NewStackCmd.OnComleteForLastCoin = OnCompleteForLastCoin;
            }

            _CmdQueue.Add( NewStackCmd);
        }

    }

    public void GetCoins(long who, long AmountMoney, long AmountTotalMoney, CallbackEmpty OnCompleteForLastCoin)
    {
        long SplitM = AmountMoney / Coins.Count;
        long SplitTM = AmountTotalMoney / Coins.Count;

        long accM = 0;
        long accTM = 0;

        int idx = 0;
        // Coins are taken from the top index down. With 3 coins the delays are 0, 0.15 and 0.30 s
        // for indices 2, 1 and 0. Coin 0 therefore goes last and carries both the remainder and
        // the last-coin callback.
        for (int i = Coins.Count-1; i >= 0; --i)
        {
            StackCmd NewStackCmd = new StackCmd();
            NewStackCmd.Type        = StackCmdType.GET_COINS;
            NewStackCmd.Delay          = idx * 0.15f;
            NewStackCmd.CoinStackID = i;
            NewStackCmd.Who        = who;
            NewStackCmd.ParamTr     = AbstractGlobalInstance<GameUI>.Get().GetPlayerStatusCoinMarkPos( who);

            if( i != 0)
            {
                NewStackCmd.AmountMoney = SplitM;
                NewStackCmd.AmountTotalMoney = SplitTM;

                accM += NewStackCmd.AmountMoney;
                accTM += NewStackCmd.AmountTotalMoney;
            }
            else
            {
                NewStackCmd.AmountMoney = AmountMoney - accM;
                NewStackCmd.AmountTotalMoney = AmountTotalMoney - accTM;
                NewStackCmd.OnComleteForLastCoin = OnCompleteForLastCoin;
            }

            _CmdQueue.Add( NewStackCmd);
            idx++;
        }
    }

    public void OnArrivedCoinToPlayerStatusUI(long who, long addmoney, long addmoneytotal)
    {
    }

    //----------------------------------------------------
    private void AdjustAllCoinDepth()
    {
        for (int i = 0; i < Coins.Count; ++i)
        {
            Coins[ i].SetDepth( i);
        }
    }

    private void InitCoins()
    {
        // Direct children without a GameCoin are skipped, so list indices count only the children
        // that carry one.
        Transform trHolder = base.transform.FindChild("Stack");
        for (int i = 0; i < trHolder.childCount; ++i)
        {
            Transform each = trHolder.GetChild(i);
            GameCoin coin = each.GetComponent<GameCoin>();
            if (coin != null)
            {
                Coins.Add(coin);
            }
        }
    }

    private void UpdateCommand()
    {
        // Iterating backward keeps RemoveAt from skipping entries. Every command whose delay
        // expires in the same frame runs in that frame, newest first.
        for (int i = _CmdQueue.Count-1; i >= 0; --i )
        {
            _CmdQueue[ i].Delay -= Time.deltaTime;

            if (_CmdQueue[ i].Delay <= 0.0f)
            {
                ProcessCommand( _CmdQueue[ i]);
                _CmdQueue.RemoveAt( i);
            }
            else
            {
                // 대기
            }
        }
    }

    private void ProcessCommand(StackCmd cmd)
    {
        switch (cmd.Type)
        {
            case StackCmdType.PUT_COINS:    ProcessCommand_PutCoin( cmd); break;
            case StackCmdType.GET_COINS:    ProcessCommand_GetCoin( cmd); break;
        }
    }

    private void ProcessCommand_PutCoin(StackCmd cmd)
    {
    }

    private void ProcessCommand_GetCoin(StackCmd cmd)
    {
        if( cmd != null)
        {
            // The stack's own handler is passed as the per-coin arrival callback; only coin 0's
            // command carries the caller's last-coin callback.
            Coins[ cmd.CoinStackID].GetCoin( cmd.ParamTr, OnArrivedCoinToPlayerStatusUI, 
                cmd.Who, cmd.AmountMoney, cmd.AmountTotalMoney, cmd.OnComleteForLastCoin);
        }
    }

}
