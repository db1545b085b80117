/// <summary>
/// Board sounds (airport, construction, studio, tax bank, mini-game) on the map channel; each clip
/// is named after its type in lower case, e.g. TAX_OPEN plays "tax_open".
/// </summary>
public class PlaySound_Map
{
	public enum MapSoundType
	{
		NONE = 0,
		AIRPORT_START, AIRPORT_END,
		CONSTRUCT_CH_1, CONSTRUCT_CH_2, CONSTRUCT_CH_3, DOWNGRADE_CH, GHOSTCITY_CH,
		STUDIO_APPEAR, STUDIO_GATE, STUDIO_DISAPPEAR,
		TAX_OPEN, TAX_IDLE_LOOP, TAX_CLOSE,
		TAX_MONEY_STEP_IN_1, TAX_MONEY_STEP_IN_2, TAX_MONEY_STEP_IN_3,
		TAX_MONEY_STEP_OUT_1, TAX_MONEY_STEP_OUT_2, TAX_MONEY_STEP_OUT_3,
		MINIGAME_OPEN, MINIGAME_IDLE_LOOP, MINIGAME_RESULT, MINIGAME_CLOSE,
	}

	/// <summary>
	/// NONE plays nothing and returns 0, which Stop ignores.
	/// </summary>
	public static ulong Play(MapSoundType type, bool bLoop = false)
	{
		if (type == MapSoundType.NONE)
			return 0ul;

		return PlaySound_GameEffect.Play(type.ToString().ToLower(), bLoop);
	}

	public static void Stop(ulong snd_inst_id)
	{
		PlaySound_GameEffect.Stop(snd_inst_id);
	}
}
