/*
 * Defines mission stat and item records, a container holding lists of both, and list extensions
 * that accumulate stat values and format them as text. add_stat merges a value into an existing
 * entry with the same stat_enum instead of inserting another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using common.dto.mission;

namespace common.dto.mission
{
    public class stat
    {
        [redis_hash_field_key] public long account_uid { get; set; }
        public GDE_Mission_Stat stat_enum { get; set; }
        public long stat_value { get; set; }

        public stat()
        {
        }

        public stat(long account_uid, GDE_Mission_Stat stat_enum, long stat_value)
        {
            this.account_uid = account_uid;
            this.stat_enum = stat_enum;
            this.stat_value = stat_value;
        }
    }

    public class item
    {
        [redis_hash_field_key] public long account_uid { get; set; }
        public int mission_id { get; set; }
        public bool completed { get; set; }
        public bool rewarded { get; set; }
        public GDE_Mission_Stat ref_stat { get; set; }
        public DateTime create_date { get; set; }
        public DateTime? reward_date { get; set; }
    }

    public class data
    {
        public List<stat> stats = new List<stat>();
        public List<item> items = new List<item>();

        public data()
        {
        }

        /// <summary>
        /// The lists are new, but the stat and item objects are shared with the source, so changing
        /// an element through the copy changes it there too.
        /// </summary>
        public data(data value)
        {
            stats = new List<stat>(value.stats);
            items = new List<item>(value.items);
        }
    }
}

namespace common.dto.mission
{
    /// <summary>
    /// Extension
    /// </summary>
    public static class @extension
    {
        public static bool add_stat(this List<stat> stat_list, stat new_stat)
        {
            return add_stat(stat_list, new_stat.account_uid, new_stat.stat_enum, new_stat.stat_value);
        }

        public static bool add_stat(this List<stat> stat_list, long account_uid, GDE_Mission_Stat stat_enum, long stat_value)
        {
            // Matches on stat_enum only, not account_uid. SingleOrDefault throws
            // InvalidOperationException if two entries share the enum, which cannot happen when
            // the list is filled only through add_stat.
            var target_stat = stat_list.Where(e => e.stat_enum == stat_enum).SingleOrDefault();
            if (target_stat == null)
            {
                stat_list.Add(new stat(account_uid, stat_enum, stat_value));
            }
            else
            {
                // An existing entry keeps its own account_uid. Example: an entry at 5 plus a
                // stat_value of 3 becomes 8.
                target_stat.stat_value += stat_value;
            }
            return true;
        }
        

        /// <summary>
        /// An empty list gives an empty string; otherwise each entry adds a chunk ending in a
        /// space, so the result ends with a space.
        /// </summary>
        public static string to_string(this List<stat> stat_list)
        {
            String result = string.Empty;
            foreach (var e in stat_list)
            {
                result += String.Format("stat[{0}] value[{1}] ", e.stat_enum, e.stat_value);
            }
            return result;
        }
    }
}
