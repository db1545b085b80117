/*
 * Plays a named dice sound through SoundMgr and returns its id, or 0 for an empty name.
 */
using Singleton.Component;


public class PlaySound_Dice
{
	public static ulong Play(string sound_name)
	{
		if(string.IsNullOrEmpty(sound_name)) {
			return 0ul;
		}

		return SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_DICE, sound_name);
	}
}
