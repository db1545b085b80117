namespace GDS_ClientDefine
{
    /// <summary>
    /// Levels belong to a GroupID; GDS_AccountExp below has no group, only one curve.
    /// </summary>
    public class GDS_CharacterExp
    {
		
		public int ID;
		
        public int GroupID;
        
		public int Lv; //레벨
		
        public int Exp; //다음레벨로 업그레이드하기 위해 필요한 경험치
	}

    public class GDS_AccountExp
    {

        public int ID;

        public int Lv; //레벨

        public int Exp; //다음레벨로 업그레이드하기 위해 필요한 경험치
    }

}
