namespace GDS_ClientDefine
{
    /// <summary>
    /// ID is only the row key; other tables store the GDE_StarGroup value instead.
    /// </summary>
    public class GDS_StarGroup
    {
        //인덱스
        public int ID;

        //초기화 명칭  종류값으로 인덱싱
        public GDE_StarGroup StarGroup;

        //소속사 인장 이미지 경로
        public string LogoPath;
    }
}
