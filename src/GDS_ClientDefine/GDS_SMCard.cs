/*
 * Plain data row for an SM card: name, card and use types, triggered skill ID and image name.
 */
namespace GDS_ClientDefine
{
    public class GDS_SMCard
    {

        public int ID;

        //이름
        public string Name;

        //카드종류
        public GDE_SMCardType CardType;

        //카드사용대상
        public GDE_SMCardUseType UseType;

        //발동스킬ID
        public int SkillID;

		//img파일명
		public string ImageName;
	}
}
