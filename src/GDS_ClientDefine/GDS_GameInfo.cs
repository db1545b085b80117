namespace GDS_ClientDefine
{
    /// <summary>
    /// ReqPoly and StartMoney are long while the prices are int, so mix them in long arithmetic to
    /// avoid int overflow.
    /// </summary>
    public class GDS_GameInfo
    {
		
        public int ID; //게임 설정값 인덱스 (로비,월드맵 ID또는 모드 아이디라고 생각해도 됨.) 			
		
        public string Name; //이름 			
		
        public GDE_GameMode Mode; //게임모드 			
		
        public GDE_UserGrade Grade; //최소 리그 			
		
        public bool Is_TeamPlay; //팀플레이(true), 개인전(false) 			
		
        public int PlayerCount; //참여하는 플레이어의 숫자 			
		
        public int UseMapIndex; //사용하는 맵의 인덱스 (같은 맵을 사용할 경우 인덱스는 같은 값을 사용한다.) 			
		
        public string MapInfoFile; //해당 모드의 맵정보파일. 			
		
        public int TurnLimit; //게임 제한 턴 수.  0은 False			
		
        public int TimeLimit; //제한 시간 (초) 			
		
        public long ReqPoly; //이 모드를 실행하기 위해 필요한 포인트 보유량 			
		
        public long StartMoney; //게임 시작머니 			
		
        public int RoundIncentive; //라운드 인센티브
		
        public int NT_OnAirPrice; //온에어 금액			
		
        public int NT_ConcertPrice; //콘서트 금액 			
		
        public int NT_SMNationPrice; //스페셜방송 금액
		
        public int VC_ResortPrice; //리조트 건설비
		
        public int Studio_MaxWaitingTurn; //방송국으로 도피한 소환수가 게임판에 돌아가게 될 때까지 걸리는 턴 			
		
        public int Studio_EscapePrice; //방송국 도피 중인 소환수를 데려오는데 필요한 금액			
		
        public int Award_MaxCount; //어워드 최대 횟수 			
		
        public float Award_FeeMulti; //어워드 요율.
		
        public int Minigame_Reward; //미니게임 보상값 			
		
	}
}
