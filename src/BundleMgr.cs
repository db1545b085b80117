using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads assets by bundle and asset name. In simulate mode (AssetBundleSimulate.active) the assets
/// come from the project's asset folders under Application.dataPath, as the editor does: an asset
/// is found by name, preferring a folder whose path names the bundle, else asked of the bundle's own folder
/// (where the player's provider may hold it). A missing asset gives null.
/// </summary>
public static class BundleMgr
{
	public static long maxCacheDiskSpace = 1024L * 1024L * 1024L;

	static string _variant = string.Empty;
	static readonly Dictionary<string, AssetBundle> _folders = new Dictionary<string, AssetBundle>();
	static readonly Dictionary<UnityEngine.Object, string> _assetFolders = new Dictionary<UnityEngine.Object, string>();

	/// <summary>Language variant of the bundles (kr, en, jp, cnt).</summary>
	public static void SetVariant(string _variant_name)
	{
		_variant = _variant_name ?? string.Empty;
	}

	public static T LoadAsset<T>(string _bundle_name, string _asset_name) where T : UnityEngine.Object
	{
		foreach (string folder in FindFolders(_bundle_name, _asset_name))
		{
			AssetBundle bundle;
			if (false == _folders.TryGetValue(folder, out bundle) || null == bundle)
				_folders[folder] = bundle = AssetBundle.LoadFromFile(folder);
			T asset = (null != bundle) ? bundle.LoadAsset<T>(_asset_name) : null;
			if (null != asset)
			{
				_assetFolders[asset] = folder;
				return asset;
			}
		}
		Debug.LogWarningFormat("Not found asset. bundle='{0}', asset='{1}'", _bundle_name, _asset_name);
		return null;
	}

	public static IEnumerator LoadAssetAsync<T>(Action<T> _result_func, string _bundle_name, string _asset_name) where T : UnityEngine.Object
	{
		T asset = LoadAsset<T>(_bundle_name, _asset_name);
		yield return null;
		_result_func(asset);
	}

	/// <summary>
	/// Releases a loaded asset: once no asset loaded from its bundle is held, the bundle is unloaded
	/// with its objects, and the next load opens it again.
	/// </summary>
	public static void UnloadAsset(UnityEngine.Object _asset)
	{
		string folder;
		if (null == _asset || false == _assetFolders.TryGetValue(_asset, out folder))
			return;
		_assetFolders.Remove(_asset);
		if (_assetFolders.ContainsValue(folder))
			return;
		AssetBundle bundle;
		if (_folders.TryGetValue(folder, out bundle) && null != bundle)
			bundle.Unload(true);
		_folders.Remove(folder);
	}

	public static void UnloadUnusedAssetBundles()
	{
		foreach (AssetBundle bundle in _folders.Values)
		{
			if (null != bundle)
				bundle.Unload(false);
		}
		_folders.Clear();
	}

	/// <summary>Folders holding the asset, best first: the bundle's own folder, then its variant.</summary>
	static List<string> FindFolders(string _bundle_name, string _asset_name)
	{
		List<string> folders = new List<string>();
		string root = Application.dataPath;
		if (string.IsNullOrEmpty(_asset_name) || false == Directory.Exists(root))
			return folders;

		string bundleKey = (_bundle_name ?? string.Empty).Replace("_", string.Empty).ToLowerInvariant();
		foreach (string file in Directory.GetFiles(root, _asset_name + ".*", SearchOption.AllDirectories))
		{
			string folder = Path.GetDirectoryName(file);
			if (false == folders.Contains(folder))
				folders.Add(folder);
		}
		folders.Sort((a, b) => Score(b, bundleKey) - Score(a, bundleKey));
		if (0 == folders.Count)
			folders.Add(Path.Combine(root, _bundle_name ?? string.Empty));
		return folders;
	}

	static int Score(string _folder, string _bundle_key)
	{
		string key = _folder.Replace("_", string.Empty).Replace("/", string.Empty).Replace("\\", string.Empty).ToLowerInvariant();
		int score = key.Contains(_bundle_key) ? 2 : 0;
		if (0 < _variant.Length && string.Equals(Path.GetFileName(_folder), _variant, StringComparison.OrdinalIgnoreCase))
			score += 1;
		return score;
	}
}
