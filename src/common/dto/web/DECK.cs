/*
 * Holds one deck, marked by DECK_NUM as the redis_hash_field_key, with an in-use flag, eight long
 * slot values and two buff IDs.
 */
namespace common.dto.web
{
    public class DECK
    {
        [redis_hash_field_key]
        public byte DECK_NUM { set; get; }
        public byte ISUSE_DECK { set; get; }
        public long DECK_SLOT_1 { set; get; }
        public long DECK_SLOT_2 { set; get; }
        public long DECK_SLOT_3 { set; get; }
        public long DECK_SLOT_4 { set; get; }
        public long DECK_SLOT_5 { set; get; }
        public long DECK_SLOT_6 { set; get; }
        public long DECK_SLOT_7 { set; get; }
        public long DECK_SLOT_8 { set; get; }
        public int BUFF_ID_1 { set; get; }
        public int BUFF_ID_2 { set; get; }
    }
}
