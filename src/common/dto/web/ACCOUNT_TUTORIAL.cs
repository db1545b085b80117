/*
 * Tracks tutorial progress as two comma-separated flag strings, one for cleared chapters and one
 * for rewarded chapters. The position of each entry is the chapter number, starting at 1. The
 * extension methods split a string, read or set one position to "1" and join it back, so the
 * stored string keeps its entry count.
 */
using System;
using System.Collections.Generic;

namespace common.dto.web
{
    public class ACCOUNT_TUTORIAL
    {
        [redis_hash_field_key]
        public long ACCOUNT_UID { set; get; }
        /// <summary>
        /// Each entry is "0" or "1", so "1,0,0" means chapter 1 is cleared; CHAPTER_REWARDED uses
        /// the same layout.
        /// </summary>
        public string CHAPTER { set; get; }
        public string CHAPTER_REWARDED { set; get; }
    }

    public static class ACCOUNT_TUTORIAL_EXTENSIONS
    {
        /// <summary>
        /// Marks chapter_id as cleared; clearing a chapter that is already cleared leaves the
        /// string unchanged and still returns true.
        /// </summary>
        public static bool clear_chapter(this ACCOUNT_TUTORIAL tutorial_info, int chapter_id)
        {
            string[] chapter_arr = tutorial_info.CHAPTER.Split(',');
            chapter_arr[chapter_id - 1] = "1";
            tutorial_info.CHAPTER = string.Join<string>(",", chapter_arr);
            
            return true;
        }

        /// <summary>
        /// Returns false when the reward was already taken, so each chapter is rewarded once; e.g.
        /// "1,0,0" with chapter_id 2 becomes "1,1,0" and returns true.
        /// </summary>
        public static bool reward_chapter(this ACCOUNT_TUTORIAL tutorial_info, int chapter_id)
        {
            string[] reward_arr = tutorial_info.CHAPTER_REWARDED.Split(',');

            if (reward_arr[chapter_id - 1] == "1") return false;

            reward_arr[chapter_id - 1] = "1";
            tutorial_info.CHAPTER_REWARDED = string.Join<string>(",", reward_arr);

            return true;
        }

        /// <summary>
        /// Any entry other than "0" counts as true, and chapter numbers follow position, so "1,0"
        /// yields (1,true),(2,false); check_chapter_reward_list does the same for rewards.
        /// </summary>
        public static List<KeyValuePair<int, bool>> check_chapter_list(this ACCOUNT_TUTORIAL tutorial_info)
        {
            List<KeyValuePair<int, bool>> ret = new List<KeyValuePair<int, bool>>();
            int chapt_id = 1;

            string[] chapter_arr = tutorial_info.CHAPTER.Split(',');

            foreach (var chpt_str in chapter_arr)
            {
                if (chpt_str == "0")
                    ret.Add(new KeyValuePair<int, bool>(chapt_id, false));
                else
                    ret.Add(new KeyValuePair<int, bool>(chapt_id, true));

                chapt_id++;
            }

            return ret;
        }

        public static List<KeyValuePair<int, bool>> check_chapter_reward_list(this ACCOUNT_TUTORIAL tutorial_info)
        {
            List<KeyValuePair<int, bool>> ret = new List<KeyValuePair<int, bool>>();
            int chapt_id = 1;

            string[] reward_arr = tutorial_info.CHAPTER_REWARDED.Split(',');

            foreach (var reward_str in reward_arr)
            {
                if (reward_str == "0")
                    ret.Add(new KeyValuePair<int, bool>(chapt_id, false));
                else
                    ret.Add(new KeyValuePair<int, bool>(chapt_id, true));

                chapt_id++;
            }

            return ret;
        }
    }
}
