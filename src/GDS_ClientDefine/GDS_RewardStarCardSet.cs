namespace GDS_ClientDefine
{
    /// <summary>
    /// Each row names a single card by StarCardID.
    /// </summary>
    public class GDS_RewardStarCardSet
    {
		
        public int ID;

        //이 세트의 스타카드ID
        public int StarCardID;

	}
}
