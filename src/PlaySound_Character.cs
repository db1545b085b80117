/*
 * Static helpers that route character voice playback to SoundMgr. Social and system voices pick a
 * random clip suffix from tables built in the static constructor, join it to artist_prefix with an
 * underscore, and play it as SOUND_CHARACTER_ARTIST. The other helpers play a given name as an
 * artist or normal character sound, stop a sound by id, or read a sound's length.
 */
using Singleton.Component;
using System.Collections.Generic;
using UnityEngine;

public class PlaySound_Character
{
	public enum SocialVoiceType
	{
		NONE = 0,
		ARTIST_SOCIAL_ANGRY,
		ARTIST_SOCIAL_SMILE,
		ARTIST_SOCIAL_IDLE,
		ARTIST_SOCIAL_SAD,
	}

	public enum SystemVoiceType
	{
		NONE = 0,
		SYSTEM_ARTIST_GAME_START,
		SYSTEM_ARTIST_GAME_WIN,
		SYSTEM_ARTIST_GAME_LOSE,
	}

	public static void Play_SocialVoice(SocialVoiceType type, string artist_prefix="")
	{
		// Types missing from the table, including NONE, return silently before the prefix is
		// checked.
		if(false == AllSocialVoiceDefs.ContainsKey(type)) 
			return ;

		// An empty prefix logs an error and plays nothing.
		if(string.IsNullOrEmpty(artist_prefix)) {
			common.log.error("Play_SocialVoice() : Invalid call");
			return ;
		}

		// For example, prefix "X" with ARTIST_SOCIAL_SMILE gives "X_Social_Smile_01" or
		// "X_Social_Smile_02".
		string voice = artist_prefix + "_" + GetSocialVoice(type);

		SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_CHARACTER_ARTIST, voice);
	}

	public static void Play_SystemVoice(SystemVoiceType type, string artist_prefix="")
	{
		if(false == AllSystemVoiceDefs.ContainsKey(type)) 
			return ;

		if(string.IsNullOrEmpty(artist_prefix)) {
			common.log.error("Play_SocialVoice() : Invalid call");
			return ;
		}
		string voice = artist_prefix + "_" + GetSystemVoice(type);

		// 아티스트 보이스 중첩되도 플레이.
		SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_CHARACTER_ARTIST, voice);
	}

	// svr에서 준 이름그대로(Artist_Sofia_voice_21 이런거) SOUND_CHARACTER_ARTIST 플레이. 겹치면 끊는다.
	public static void Play_ArtistVoice(string sound_name, bool is_loop)
	{
		if(string.IsNullOrEmpty(sound_name)) {
			return ;
		}

		// Returns nothing, so the caller gets no id to pass to Stop.
		SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_CHARACTER_ARTIST, sound_name, is_loop);
	}

	// 일반 보이스 중첩되도 됨. 
	public static ulong Play_NormalVoice(string sound_name, bool is_loop)
	{
		if(string.IsNullOrEmpty(sound_name)) {
			// Returns 0 for an empty name, and PlaySound_GameEffect.Stop treats 0 as meaning no
			// sound was started.
			return 0ul;
		}
		return SingletonComponent<SoundMgr>.Instance.PlaySound(ResourceMgr.ResType.SOUND_CHARACTER, sound_name, is_loop);
	}

	public static void Stop(ulong snd_id)
	{
		SingletonComponent<SoundMgr>.Instance.StopEffectSound(snd_id);
	}

	public static float Length(string sound_name, bool isArtist)
	{
		// An empty name reports a length of 0 without asking SoundMgr.
		if(string.IsNullOrEmpty(sound_name)) {
			return 0.0f;
		}
		if (isArtist)
		{
			return SingletonComponent<SoundMgr>.Instance.GetSoundLength(ResourceMgr.ResType.SOUND_CHARACTER_ARTIST,sound_name);
		}
		else
		{
			return SingletonComponent<SoundMgr>.Instance.GetSoundLength(ResourceMgr.ResType.SOUND_CHARACTER,sound_name);
		}
	}

	/// <summary>
	/// Maps each voice type to its candidate clip suffixes; filled once in the static constructor
	/// and only read afterwards.
	/// </summary>
	static Dictionary<SocialVoiceType, List<string> > AllSocialVoiceDefs;
	static Dictionary<SystemVoiceType, List<string> > AllSystemVoiceDefs;

	static string GetSocialVoice(SocialVoiceType type)
	{
		if (AllSocialVoiceDefs.ContainsKey(type)) {
			int count = AllSocialVoiceDefs[type].Count;
			// Random.Range with ints excludes the maximum, so with 2 entries the index is 0 or 1.
			int index = Random.Range(0, count);

			return AllSocialVoiceDefs[type][index];
		}

		return string.Empty;
	}

	static string GetSystemVoice(SystemVoiceType type)
	{
		if (AllSystemVoiceDefs.ContainsKey(type)) {
			int count = AllSystemVoiceDefs[type].Count;
			int index = Random.Range(0, count);

			return AllSystemVoiceDefs[type][index];
		}

		return string.Empty;
	}

	/// <summary>
	/// The static constructor runs before the first static member is used, so both tables exist
	/// before any Play_ call.
	/// </summary>
	static PlaySound_Character()
	{
		//---------
		AllSocialVoiceDefs = new Dictionary<SocialVoiceType, List<string>>()
		{
			{ SocialVoiceType.ARTIST_SOCIAL_ANGRY,
				new List<string>(){
					"Social_Angry_01",
					"Social_Angry_02",

				} 	
			},
			{ SocialVoiceType.ARTIST_SOCIAL_SMILE,
				new List<string>(){
					"Social_Smile_01",
					"Social_Smile_02",

				} 	
			},
			{ SocialVoiceType.ARTIST_SOCIAL_IDLE,
				new List<string>(){
					"Social_Idle_01",
					"Social_Idle_02",

				} 	
			},
			{ SocialVoiceType.ARTIST_SOCIAL_SAD,
				new List<string>(){
					"Social_Sad_01",
					"Social_Sad_02",
				} 	
			}
		};

		//---------
		AllSystemVoiceDefs = new Dictionary<SystemVoiceType, List<string>>()
		{
			{ SystemVoiceType.SYSTEM_ARTIST_GAME_START,
				new List<string>(){
					"System_GameStart_01",
					"System_GameStart_01",

				} 	
			},
			{ SystemVoiceType.SYSTEM_ARTIST_GAME_WIN,
				new List<string>(){
					"System_GameWin_01",
					"System_GameWin_01",

				} 	
			},
			{ SystemVoiceType.SYSTEM_ARTIST_GAME_LOSE,
				new List<string>(){
					"System_GameLose_01",
					"System_GameLose_02",

				} 	
			},
		};
	}
}
