/*
 * Pairs a character ID with its Byte level, from 0 to 255.
 */
using System;

namespace common.dto.web
{
    public class ACCOUNT_SET_CHARACTER
    {
        public Int32 CHARACTER_ID { get; set; }
        public Byte LEV { get; set; }
    }
}
