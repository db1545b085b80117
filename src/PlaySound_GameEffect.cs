/*
 * Plays map effect sounds through SoundMgr, returning an instance id, or 0 for an empty name,
 * which Stop then ignores.
 */
using Singleton.Component;


public class PlaySound_GameEffect
{
	public static ulong Play(string sound_name, bool bLoop = false)
	{
		if(string.IsNullOrEmpty(sound_name)) {
			return 0ul;
		}

		return SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_MAP, sound_name, bLoop);
	}

	public static void Stop(ulong snd_inst_id)
	{
		// An id of 0 means nothing was started, so it is skipped.
		if(0ul != snd_inst_id)
		{
			SingletonComponent<SoundMgr>.Instance.StopEffectSound(snd_inst_id);
		}
	}
}
