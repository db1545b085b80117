/*
 * Holds a STARCARD_ID with its Byte grade and an Int32 stack count.
 */
using System;

namespace common.dto.web
{
    public class ACCOUNT_SET_STARCARD
    {
        public Int32 STARCARD_ID { get; set; }
        public Byte STARCARD_GRADE { get; set; }
        public Int32 STACK_COUNT { get; set; }
    }
}
