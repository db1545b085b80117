namespace GDS_ClientDefine
{
    public class GDS_Block
    {
		
		public int ID;
        
		public string Name;
		
		public GDE_BlockType BlockType; //블럭 종류
		
		public GDE_BlockColor BlockColor; //블럭 색상
		
		public string DisplayName; //블럭 표시명
		
		public string ImageTextKey; //로컬라이징키
		
		public bool IsLeftType; //좌하->우상으로 사선 여부.  정사각형 블럭일경우 default가 우하->좌상 사선이고, true일경우 좌하->우상 사선입니다. (internal만 해당)
		
		public int MapIndex; //블럭에 사용될 맵 번호.
		
		public int BlockBaseDepth; //진입로 배치 우선순위.  (낮을수록 번호가 높습니다.)
		
		public int SurrogateBlockID; //특수블럭인 경우 대체블럭 ID.  (대체블럭 적용시 모니터로 해당 모니터 mapindex값과 surrogateblockid가 전송됨)
		
		public string LineNo; //선 번호 (구현 보류)
		
		public int MonopolyID; //독점 블럭의 경우 MonopolyData 인덱스. 외의 블럭일경우 0
		
		public float MonopolyRate; //독점율
		
		/// <summary>
		/// Neighbor_F, Neighbor_B and SurrogateBlockID hold other rows' ID, so changing a block's
		/// ID means updating every row that points to it.
		/// </summary>
		public int Neighbor_F; //앞 뒤 블럭 저장을 위한 ID값
		
		public int Neighbor_B; //앞 뒤 블럭 저장을 위한 ID 값
		
		public int ShadowType; //Map의 Tile 타입과 연계되어 있다.
		
		public string StopMark; //Blocking범위에 따라 돌조각을 사용한 UI 구분 표시.
		
		public string Picture; //이미지 이름
		
		public bool IsMapLeft; //전광판 연출시 사용. true일 경우 버튼의  ui 연출이 왼쪽에 있음.
		
		public string Icon; //Long Distance에서 사용하는 데이터 
		
	}
}
