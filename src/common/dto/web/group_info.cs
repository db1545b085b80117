/*
 * Holds a group number, an accumulated probability value and a previous stack count.
 */
namespace common.dto.web
{
    public class group_info
    {
        public int group_num { get; set; }

        public int accum_prob_val { get; set; }

        public int prev_stack_count { get; set; }
    }
}
