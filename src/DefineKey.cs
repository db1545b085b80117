/// <summary>
/// Declares two keyed ranges: UI color keys, and tutorial step IDs grouped into three chapters. In
/// UIColorKey, BEGIN (1) and END (13) bracket the real keys 2 through 12, so a loop can run
/// strictly between them.
/// </summary>
public enum UIColorKey
{
    NONE = 0,
    BEGIN,
    TEAM_COLOR_RED,
    TEAM_COLOR_GREEN,
    TEAM_COLOR_BLUE,
    TEAM_COLOR_YELLOW,
    BLOCK_SKILLICON_COLOR_ARRIVAL_SELF,
    BLOCK_SKILLICON_COLOR_ARRIVAL_ENEMY,
    BLOCK_SKILLICON_COLOR_PASS_SELF,
    BLOCK_SKILLICON_COLOR_PASS_ENEMY,	
	BLOCK_SKILLICON_COLOR_TAKEOVER,
	BLOCK_SKILLICON_COLOR_HOST,
	BLOCK_SKILLICON_COLOR_PASSIVE,
    END,
}

public enum TutorialStepID
{
	NONE = 0,

	/// <summary>
	/// Chapter one is BEGIN_CH1 = 1, steps 2 to 21, END_CH1 = 22; a new implicit step CH1_STEP_21
	/// would also get 22 and collide with the fixed END_CH1.
	/// </summary>
	BEGIN_CH1 = 1,
    CH1_STEP_01,
    CH1_STEP_02,
    CH1_STEP_03,
    CH1_STEP_04,
    CH1_STEP_05,
    CH1_STEP_06,
    CH1_STEP_07,
    CH1_STEP_08,
    CH1_STEP_09,
    CH1_STEP_10,
    CH1_STEP_11,
    CH1_STEP_12,
    CH1_STEP_13,
    CH1_STEP_14,
    CH1_STEP_15,
    CH1_STEP_16,
    CH1_STEP_17,
    CH1_STEP_18,
    CH1_STEP_19,
    CH1_STEP_20,
	END_CH1 = 22,

    /// <summary>
    /// Chapter two's steps run from 24 to 39, between 23 and 40.
    /// </summary>
    BEGIN_CH2 = 23,
    CH2_STEP_01,
    CH2_STEP_02,
    CH2_STEP_03,
    CH2_STEP_04,
    CH2_STEP_05,
    CH2_STEP_06,
    CH2_STEP_07,
    CH2_STEP_08,
    CH2_STEP_09,
    CH2_STEP_10,
    CH2_STEP_11,
    CH2_STEP_12,
    CH2_STEP_13,
    CH2_STEP_14,
    CH2_STEP_15,
    CH2_STEP_16,
	END_CH2 = 40,

    /// <summary>
    /// Chapter three's steps run from 42 to 57, between 41 and 58.
    /// </summary>
    BEGIN_CH3 = 41,
    CH3_STEP_01,
    CH3_STEP_02,
    CH3_STEP_03,
    CH3_STEP_04,
    CH3_STEP_05,
    CH3_STEP_06,
    CH3_STEP_07,
    CH3_STEP_08,
    CH3_STEP_09,
    CH3_STEP_10,
    CH3_STEP_11,
    CH3_STEP_12,
    CH3_STEP_13,
    CH3_STEP_14,
    CH3_STEP_15,
    CH3_STEP_16,
	END_CH3 = 58,
}
