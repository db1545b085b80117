/*
 * Serializable record of one banner: whether it is shown, its sprite name and its link.
 */
using UnityEngine;

[System.Serializable]
public class BannerInfo
{
	public bool activated;
	public string imageName;
	public string url;
}
