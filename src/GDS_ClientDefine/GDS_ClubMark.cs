/*
 * Plain data record linking a club mark entry to a star group and an icon image string.
 */
namespace GDS_ClientDefine
{
    public class GDS_ClubMark
    {
        public int ID;
        public string InName;
        public GDE_StarGroup StarGroup;
        public string IconImage;
    }
}
