/*
 * Holds one owned character keyed by CHARACTER_UID, with its table ID, equipped costume UID,
 * expire time, in-use flag and creation date.
 */
using System;

namespace common.dto.web
{
    public class CHARACTER
    {
        [redis_hash_field_key]
        public long CHARACTER_UID { get; set; }
        public int CHARACTER_ID { get; set; }
        public byte BUYING_VOICE { get; set; }
        public long EQUIP_COSTUME_UID { get; set; }
        public int EXPIRE_TIME { get; set; }
        public byte ISUSE_CHARACTER { get; set; }
        public DateTime CREATE_DATE { get; set; }
    }
}
