namespace GDS_ClientDefine
{
/***********<AUTO GENERATE BLOCK START>*****************/
	
	// 인게임 배경 테이블
	public class GDS_InGame_BG
	{		
		/// <summary>
		/// Key in DataList; must be unique across the file.
		/// </summary>
		public int ID;                // id
		
		public string InName;                // code_name
		
		/// <summary>
		/// Stored as a 16-bit value in the data file, so members must fit in a short.
		/// </summary>
		public GDE_InGame_BG InGame_BG_Type; // InGame_BG_Type

		public GDE_PriceType PriceType;                // PriceType
		
		public int Price;                // Price
		
		public string BG_Img;                // BG_Img
	}
/***********<AUTO GENERATE BLOCK END>*****************/
}

// 인게임 배경 테이블
public enum GDE_InGame_BG // InGame_BG_Type
{
	/// <summary>
	/// Numeric values are what the file stores; renumbering breaks existing data.
	/// </summary>
	GDE_BG_None                                  = 0, // none
	GDE_BG_Basic                                 = 1, // 기본
	GDE_BG_Holiday                               = 2, // 휴일
	GDE_BG_Holloween                             = 3, // 할로윈
}
