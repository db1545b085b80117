namespace GDS_ClientDefine
{
    /// <summary>
    /// Animation picks which clip of CharacterID this row's voice and text belong to.
    /// </summary>
    public class GDS_CharacterAni
    {
		
		public int ID;
		
		public int CharacterID; //캐릭터 ID
		
		public GDE_AnimationSet Animation; //애니메이션 종류 
		
		public string VoiceFile; //3D애니메이션 출력시간 대사 재생할 음성 파일 이름 
		
		public string ArtistVoiceFile; //2D전용 음성 재생파일 (타입명과 기호로 파일 구분) 
		
		public string LocalizeKey; //2D출력시간(타이틀계속), UI상 출력될 대사 
		
	}
}
