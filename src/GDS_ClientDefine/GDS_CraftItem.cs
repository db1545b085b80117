/*
 * Plain data record for a craft entry: a stardust count, a typed price, an item set number and
 * three integer probability fields.
 */
namespace GDS_ClientDefine
{
    public class GDS_CraftItem
    {
        public int ID;
        public int StardustCount;
        public GDE_PriceType PriceType;
        public int Price;
        public int ItemSet;
        public int Prob_C;
        public int Prob_B;
        public int Prob_A;
    }
}
