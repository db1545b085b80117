namespace GDS_ClientDefine
{
    /// <summary>
    /// Val is an int, so a fractional or larger setting must be scaled to fit.
    /// </summary>
    public class GDS_Constance
    {
		
        public int ID;
		
        public string KeyString; //설정 키명
		
        public int Val; //설정된 값
		
	}
}
