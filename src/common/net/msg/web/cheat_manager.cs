/*
 * Holds one cheat command entry: its number, typed command and usage example.
 */
namespace common.net.msg.web
{
    public class cheat_manager
    {
        public cheat_num num { get; set; }
        public string cmd { get; set; }
        public string example { get; set; }
    }
}
