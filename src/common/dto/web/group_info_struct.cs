/*
 * Per-group weight bookkeeping used by build_up_random_starcard.
 */
namespace common.dto.web
{
    public struct group_info 
    {
        public int group_num;
        public int accum_prob_val;
        public int prev_stack_count;
    }
}
