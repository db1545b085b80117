/*
 * Inspector-editable list of banner entries that the rotating banner component loads by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIComponent_BannerList : MonoBehaviour 
{
	public int rollingSecond = 3;

	[SerializeField]
	public List<BannerInfo> bannerInfos = new List<BannerInfo>();
}
