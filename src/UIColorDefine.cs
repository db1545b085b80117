/*
 * Builds a table of UI colours. Every UIColorKey from TEAM_COLOR_RED up to but not including END
 * starts as white, then entries from the UI_COLOR_DEFINE JSON resource override them.
 * GetDefineColor reads the instance table, so Load must run first.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class UIColorDefine : MonoBehaviour
{
	public const string COLOR_DEFINE_FILE = "UI_COLOR_DEFINE";

	public string BaseDir = Application.dataPath + "/Resources/PROGRAMMING_ASSET/";

	private Dictionary<UIColorKey, Color> AllDefineColors = new Dictionary<UIColorKey, Color>();

	public static void OpenUIColorDefineEditorWindow()
	{
		GameObject gameObject = new GameObject("__UIColorDefine");
		UIColorDefine uIColorDefine = gameObject.AddComponent<UIColorDefine>();
		uIColorDefine.Load();
	}

	public Color GetDefineColor(UIColorKey key)
	{
		return AllDefineColors[key];
	}

	public void Load()
	{
		AllDefineColors.Clear();
		Load(ref AllDefineColors);
	}

	public static void Load(ref Dictionary<UIColorKey, Color> defcolors)
	{
		defcolors.Clear();
		SetAllBulkData(ref defcolors);
		// Without the resource, every key stays white.
		TextAsset textAsset = Resources.Load<TextAsset>("PROGRAMMING_ASSET/UI_COLOR_DEFINE");
		if (textAsset != null)
		{
			string json = textAsset.text;
			JsonData jsonData = JsonMapper.ToObject(json);
			int count = jsonData["ColorDefinitions"].Count;
			for (int i = 0; i < count; i++)
			{
				JsonData jsonData2 = jsonData["ColorDefinitions"][i];
				UIColorKey key = (UIColorKey)Convert.ToInt32(jsonData2["Key"].ToString());
				// Channels are bytes from 0 to 255 and become 0–1 floats when the Color32 is
				// stored as a Color; Col_R 255 and Col_G 51 give r 1.0 and g 0.2. A value outside
				// 0–255 makes Convert.ToByte throw.
				Color32 color = Color.white;
				color.r = Convert.ToByte(jsonData2["Col_R"].ToString());
				color.g = Convert.ToByte(jsonData2["Col_G"].ToString());
				color.b = Convert.ToByte(jsonData2["Col_B"].ToString());
				color.a = Convert.ToByte(jsonData2["Col_A"].ToString());
				defcolors[key] = color;
			}
		}
	}

	private static void SetAllBulkData(ref Dictionary<UIColorKey, Color> defcolors)
	{
		defcolors.Clear();
		for (UIColorKey uIColorKey = UIColorKey.TEAM_COLOR_RED; uIColorKey < UIColorKey.END; uIColorKey++)
		{
			defcolors.Add(uIColorKey, Color.white);
		}
	}
}
