/*
 * Describes one purchase delivery: a receipt string and a transaction id, plus the list of
 * delivered items. ToString renders it all as a single log line.
 */
using System;
using System.Collections.Generic;

namespace common.dto.web
{
    public class item_delivery
    {
        public item_delivery()
        {
            // The list starts empty so ToString can loop without a null check; assigning null to
            // item_infos later would make the foreach in ToString throw.
            item_infos = new List<item_info>();
        }

        public string receipt { get; set; }

        public Int64 transaction_id { get; set; }

        public List<item_info> item_infos { get; set; }

        public override string ToString()
        {
            string ret = string.Empty;

            //receipt
            ret += string.Format("receipt[{0}] transaction_id[{1}] | ", receipt, transaction_id);

            // Each item's text follows an extra space, so two items give "receipt[r]
            // transaction_id[5] |  item_id[a] ...  item_id[b] ...".
            foreach (var one_info in item_infos)
            {
                ret += " ";
                ret += one_info.ToString();
            }

            return ret;
        }
    }


    public class item_info
    {
        public string item_id { get; set; }
        public Int64 item_sequence { get; set; }
        public int item_quantity { get; set; }
        public string store_id { get; set; }
        public Int64 item_sent_member_no { get; set; }

        public override string ToString()
        {
            // Writes all five fields in a fixed order, each wrapped in brackets after its name.
            return string.Format("item_id[{0}] item_sequence[{1}] item_quantity[{2}] store_id[{3}] item_sent_member_no[{4}]",
                item_id, item_sequence, item_quantity, store_id, item_sent_member_no);
        }
    }
}
