/*
 * Pairs a dice ID with its Byte level, from 0 to 255.
 */
using System;

namespace common.dto.web
{
    public class ACCOUNT_SET_DICE
    {
        public Int32 DICE_ID { get; set; }
        public Byte LEV { get; set; }
    }
}
