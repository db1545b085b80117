/*
 * Plain data row pairing a reward multiple type and parameter with a multiplier.
 */
namespace GDS_ClientDefine
{
    public class GDS_RewardMultiple
    {

        // 타입
        public GDE_RewardMultipleType RewardMultipleType;

        // 파라메터
        public int Param;

        // 곱하기
        public int Multiple;
	}
}
