using System.Collections.Generic;
using UnityEngine;

public class SoundManager : AbstractGlobalInstance<SoundManager>
{
    protected AudioSource Audio;
    /// <summary>
    /// Clips keyed by the sound type PlaySound receives.
    /// </summary>
    protected Dictionary<int, AudioClip> SoundList = new Dictionary<int, AudioClip>();
	
	/// <summary>
	/// Call before PlaySound, which plays through this AudioSource.
	/// </summary>
	public void  Init () {
		Audio = this.gameObject.GetComponent<AudioSource>();
	}
	
	public void PlaySound(int SoundType , float Volume) {
		// Unregistered types play nothing.
		if( this.SoundList.ContainsKey(SoundType) ){
			Audio.PlayOneShot( SoundList[SoundType] , Volume );
		}
	}
	
}
