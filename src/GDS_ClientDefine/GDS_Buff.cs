using System;

namespace GDS_ClientDefine
{
    /// <summary>
    /// Suffix n is for an (n+1)-player game, so a 4-player game reads Duration_3 and Param_3, and
    /// an 8-player game reads Duration_7 and Param_7. Param2 has no suffix and is one value for
    /// every player count.
    /// </summary>
    public class GDS_PlayerBuff
    {
		
        public int ID;

        //Buff명
        public string Name;

        //Buff 타입 - CoreInfo.cs 의 GDE_Buff_Type 를 참조
        public GDE_PlayerBuffType Type;

        public bool IsPassive;

        //2인 게임시간  지속시간
        public int Duration_1;

        //3인 게임시간  지속시간
        public int Duration_2;
        
        //4인 게임시간  지속시간
        public int Duration_3;
        
        //5인 게임시간  지속시간
        public int Duration_4;
        
        //6인 게임시간  지속시간
        public int Duration_5;
        
        //7인 게임시간  지속시간
        public int Duration_6;

        //8인 게임시간  지속시간
        public int Duration_7;

        //2인 게임시간  발동값
        public int Param_1;

        //3인 게임시간  발동값
        public int Param_2;

        //4인 게임시간  발동값
        public int Param_3;

        //5인 게임시간  발동값
        public int Param_4;

        //6인 게임시간  발동값
        public int Param_5;

        //7인 게임시간  발동값
        public int Param_6;

        //8인 게임시간  발동값
        public int Param_7;

        //발동값2
        public int Param2;
        
        //이익, 손해 판단 - CoreInfo.cs 의 GDE_Benefit_Type 참조
        public GDE_BenefitType Benefit;

        public string BuffIcon;
    }


    /// <summary>
    /// Same per-player-count layout as GDS_PlayerBuff, where suffix n is for n+1 players. It has no
    /// Param2 but adds PassiveEffectName.
    /// </summary>
    public class GDS_BlockBuff
    {
		
        public int ID;

        //Buff명
        public string Name;

        //Buff 타입 - CoreInfo.cs 의 GDE_LandType 참조
        public GDE_BlockBuffType Type;

        /// <summary>
        /// A block buff's seven durations and seven params must all be filled, even for player
        /// counts a mode never uses.
        /// </summary>
        public bool IsPassive;

        //2인 게임시간  지속시간
        public int Duration_1;

        //3인 게임시간  지속시간
        public int Duration_2;

        //4인 게임시간  지속시간
        public int Duration_3;

        //5인 게임시간  지속시간
        public int Duration_4;

        //6인 게임시간  지속시간
        public int Duration_5;

        //7인 게임시간  지속시간
        public int Duration_6;

        //8인 게임시간  지속시간
        public int Duration_7;

        //2인 게임시간  발동값
        public int Param_1;

        //3인 게임시간  발동값
        public int Param_2;

        //4인 게임시간  발동값
        public int Param_3;

        //5인 게임시간  발동값
        public int Param_4;

        //6인 게임시간  발동값
        public int Param_5;

        //7인 게임시간  발동값
        public int Param_6;

        //8인 게임시간  발동값
        public int Param_7;

        //이익, 손해 판단 - CoreInfo.cs 의 GDE_Benefit_Type 참조
        public GDE_BenefitType Benefit;

        public string BuffIcon;      

        public string PassiveEffectName;

    }
}
