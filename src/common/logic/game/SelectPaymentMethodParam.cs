/*
 * Bundles a payment amount and current money with a WhyCanNotLoanMoney value, a sell flag, block
 * IDs with sale prices and selected block IDs. Both lists start empty rather than null.
 */
using System.Collections.Generic;

using common.logic.game;


namespace common.logic.game
{
    public class SelectPaymentMethodParam
    {
        public long Payment = 0;
        public long CurrentMoney = 0;
        public WhyCanNotLoanMoney CanLoanMoney;
        public List<CanDisposalBlockInfo> CanDisposalBlocks = new List<CanDisposalBlockInfo>();
        public bool CanSellBlocks = false;
        public List<int> AutoSelectedBlocks = new List<int>();
    }
    public class CanDisposalBlockInfo
    {
        public int BlockID = 0;
        public long SellPrice = 0;
    }
}
