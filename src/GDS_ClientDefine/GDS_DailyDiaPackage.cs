/*
 * Plain data record for a daily gem package: a period day count, gem and gold amounts, and three
 * pairs that each join a goods type to a reward number.
 */
namespace GDS_ClientDefine
{
    public class GDS_DailyDiaPackage
    {
        public int ID;
        public int PeriodDay;
        public int Gem;
        public int Gold;

        public GDE_GoodsType GoodsType;
        public int Reward1;

        public GDE_GoodsType GoodsType2;
        public int Reward2;

        public GDE_GoodsType GoodsType3;
        public int Reward3;
    }
}
