/*
 * Holds an office with five int slots, plus helpers that expose the slots as a list or as a
 * dictionary keyed 1 to 5 in slot order. check_duplicate_id checks such a dictionary for repeated
 * values.
 */
using System.Collections.Generic;
using System.Linq;

namespace common.dto.web
{
    public class OFFICE
    {
        public int OFFICE_ID { set; get; }
        public byte ISUSE_OFFICE { get; set; }

        public int OFFICE_SLOT_1 { set; get; }
        public int OFFICE_SLOT_2 { set; get; }
        public int OFFICE_SLOT_3 { set; get; }
        public int OFFICE_SLOT_4 { set; get; }
        public int OFFICE_SLOT_5 { set; get; }
    }

    public static class OFFICE_EXTENSIONS
    {
        /// <summary>
        /// Returns false when any slot value other than -1 appears more than once; -1 may repeat,
        /// so {1:5, 2:5, 3:-1} fails and {1:-1, 2:-1, 3:7} passes.
        /// </summary>
        public static bool check_duplicate_id(this OFFICE office_info, Dictionary<int, int> slot_list)
        {
            foreach (var slot_id in slot_list.Values.ToList())
            {
                if (slot_id == -1)
                    continue;

                if (slot_list.Count(x => x.Value == slot_id) > 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keys 1 to 5 map to OFFICE_SLOT_1 to OFFICE_SLOT_5, the form that check_duplicate_id
        /// takes.
        /// </summary>
        public static Dictionary<int, int> get_office_slot_dictionary(this OFFICE office_info)
        {
            var ret = new Dictionary<int, int>();

            ret.Add(1, office_info.OFFICE_SLOT_1);
            ret.Add(2, office_info.OFFICE_SLOT_2);
            ret.Add(3, office_info.OFFICE_SLOT_3);
            ret.Add(4, office_info.OFFICE_SLOT_4);
            ret.Add(5, office_info.OFFICE_SLOT_5);

            return ret;
        }

        public static List<int> get_office_slot_list(this OFFICE office_info)
        {
            var ret = new List<int>();

            ret.Add(office_info.OFFICE_SLOT_1);
            ret.Add(office_info.OFFICE_SLOT_2);
            ret.Add(office_info.OFFICE_SLOT_3);
            ret.Add(office_info.OFFICE_SLOT_4);
            ret.Add(office_info.OFFICE_SLOT_5);

            return ret;
        }
    }
}
