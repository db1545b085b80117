/*
 * Pairs a shop gacha type with a gacha count.
 */
namespace common.dto.web
{
    public class ACCOUNT_GACHA_LIST
    {
        public GDE_ShopGachaType gacha_type { set; get; }
        public int gacha_count { set; get; }
    }
}
