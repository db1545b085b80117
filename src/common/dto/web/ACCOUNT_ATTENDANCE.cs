/*
 * Holds an account's attendance count and reward flag, both as bytes.
 */
namespace common.dto.web
{
    public class ACCOUNT_ATTENDANCE
    {
        public byte ATTENDANCE_COUNT { get; set; }
        public byte REWARD_FLAG { get; set; }
    }
}
