using System.Collections.Generic;
using UnityEngine;

/// <summary>Image names a loading screen picks from, kept on a LOAD_PAGE prefab.</summary>
public class LoadPageImages : MonoBehaviour
{
	public List<string> tipImageNameList = new List<string>();
}

/// <summary>Localization keys of the tips a loading screen picks from, kept on a LOAD_PAGE prefab.</summary>
public class LoadPageTips : MonoBehaviour
{
	public List<string> tipLocalKeyList = new List<string>();
}
