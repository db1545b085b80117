/*
 * Holds four long values, Who, Amount, Money and TotalMoney; the parameterless constructor
 * delegates to the four-argument one with zeros.
 */
using common.logic.game;


namespace common.logic.game
{
    public class TakeGiveMoneyInfo
    {
        public long Who = 0;
        public long Amount = 0;
        public long Money = 0;
        public long TotalMoney = 0;

        public TakeGiveMoneyInfo() : this(0, 0, 0, 0) {}

        public TakeGiveMoneyInfo(long Who, long Amount, long Money, long TotalMoney)
        {
            this.Who = Who;
            this.Amount = Amount;
            this.Money = Money;
            this.TotalMoney = TotalMoney;
        }
    }
}
