/*
 * Holds a subject, content text, an attachment type and one attachment value.
 */
namespace common.dto.web
{
    public class DAILY_DIA_INFO
    {
        public string subject { get; set; }
        public string content { get; set; }
        public byte attach_type { get; set; }
        public long attach_value_1 { get; set; }
    }
}
