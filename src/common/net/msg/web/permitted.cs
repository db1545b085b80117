/*
 * Permission levels rising from anybody to admin, with nobody placed below them at -1.
 */
namespace common.net.msg.web
{
    public enum permitted
    {
        nobody      = -1,
        anybody     = 0,
        user        = 1,
        sysop       = 2,
        admin       = 3,
        eof,
    }
}
