/*
 * Plain data row for a country: an ID, its name and a flag image name.
 */
namespace GDS_ClientDefine
{
    public class GDS_Country
    {
        public int ID;
        //국가명
        public string CountryName;
        //국기 이미지
        public string FlagImage;
    }
}
