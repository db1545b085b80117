namespace GDS_ClientDefine
{
    /// <summary>
    /// TriggerRate_n and Param1_n follow the player count: suffix n is for n+1 players, so a
    /// 6-player game reads TriggerRate_5 and Param1_5. Param2 is shared by every count.
    /// </summary>
    public class GDS_StarCardSkill
    {
		
        /// <summary>
        /// ID is the row key and SkillID a separate value; do not assume they are equal.
        /// </summary>
        public int ID;

        //스킬ID
        public int SkillID;

        //스킬명
        public string Name;

        //스킬 발동타입
        public GDE_SCSK_TriggerType TriggerType;

        //스킬 종류 - CoreInfo.cs 의 GDE_SCSK_Type 참조
        public GDE_SCSK_SkillType SkillType;

        //버프인 경우  버프 ID - Buff.xls 에서 등록된 ID
        public int BuffID;

        //2인 게임시간  발동확률
        public int TriggerRate_1;

        //3인 게임시간  발동확률
        public int TriggerRate_2;

        //4인 게임시간  발동확률
        public int TriggerRate_3;

        //5인 게임시간  발동확률
        public int TriggerRate_4;

        //6인 게임시간  발동확률
        public int TriggerRate_5;

        //7인 게임시간  발동확률
        public int TriggerRate_6;

        //8인 게임시간  발동확률
        public int TriggerRate_7;

        //2인 게임시간  발동값
        public int Param1_1;

        //3인 게임시간  발동값
        public int Param1_2;

        //4인 게임시간  발동값
        public int Param1_3;

        //5인 게임시간  발동값
        public int Param1_4;

        //6인 게임시간  발동값
        public int Param1_5;

        //7인 게임시간  발동값
        public int Param1_6;

        //8인 게임시간  발동값
        public int Param1_7;

        //발동값2
        public int Param2;
        
        //보조스킬
        public int SecondarySkill;

        //이익, 손해 판단 - CoreInfo.cs 의 GDE_Benefit_Type 참조
        public GDE_BenefitType BenefitType;

        public string SkillIcon;

        //아이콘 표시 여부
        public bool IconHide;
    }

    /// <summary>
    /// Unlike GDS_StarCardSkill, nothing here varies with player count: there is one Param1 and one
    /// Param2.
    /// </summary>
    public class GDS_SMCardSkill
    {
		
        public int ID;       
        
        //스킬ID
        public int SkillID;
        
        //이름
        public string Name;

        //스킬 종류 - CoreInfo.cs 의 GDE_SMSK_Type 참조
        public GDE_SMSK_SkillType SkillType;

        //발동값
        public int Param1;

        //발동값2
        public int Param2;

        //이익, 손해 판단 - CoreInfo.cs 의 GDE_Benefit_Type 참조
        public GDE_BenefitType BenefitType;

        public string SkillIcon;

        //대상지정방법 설명
        public string LK_SelectTarget_Desc;
        public string LK_SelectTarget_Desc_Second;

        public string LK_SelectTarget_Icon;
        public string LK_SelectTarget_Icon_Second;
    }
}
