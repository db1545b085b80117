/*
 * Records how often a product was bought and when it was first bought, with PRODUCT_ID marked as
 * the redis_hash_field_key.
 */
using System;

namespace common.dto.web
{
    public class ACCOUNT_BUY_PRODUCT
    {
        [redis_hash_field_key]
        public int PRODUCT_ID { get; set; }
        public int BUY_COUNT { get; set; }
        public DateTime FIRST_BUY_DATE { get; set; }
    }
}
