/*
 * Plain record of an event with its id, localization keys, one attachment type with two values,
 * and a start and end time.
 */
using System;

namespace common.dto.web
{
    public class W_EVENT
    {
        public int EVENT_ID { get; set; }                   //EVENT_ID
        public string LOCAL_TITLE_KEY { get; set; }
        public string LOCAL_DESC_KEY { get; set; }
        public byte ATTACH_TYPE { get; set; }
        public long ATTACH_VALUE_1 { get; set; }
        public long ATTACH_VALUE_2 { get; set; }
        public DateTime START_DATE { get; set; }            //STARTDATE
        public DateTime END_DATE { get; set; }              //ENDDATE
    }
}
