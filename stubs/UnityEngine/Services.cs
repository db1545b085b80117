// Stand-in for Unity's services: Application, PlayerPrefs (kept in a file), Resources (read from a folder), Input, Screen, script attributes. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        // Folders of the run: dataPath from env UNITY_DATA_PATH (default ./Data), persistentDataPath from env
        // UNITY_PERSISTENT_DATA_PATH (default <dataPath>/../Persistent); all settable.
        static string _data, _persistent;
        public static string dataPath
        {
            get => _data ?? (_data = Path.GetFullPath(Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? "Data"));
            set => _data = value;
        }
        public static string persistentDataPath
        {
            get
            {
                var p = _persistent ?? Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.GetFullPath(Path.Combine(dataPath, "..", "Persistent"));
                Directory.CreateDirectory(p);
                return p;
            }
            set => _persistent = value;
        }
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        /// <summary>
        /// Unlike Unity, where Application.platform is read-only, this value can be set, and it
        /// starts as the editor.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
        /// <summary>
        /// This is always true here; in Unity it is false in edit mode.
        /// </summary>
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;

        public static int levelCount => SceneManagement.SceneManager.scenes.Count;
        public static int loadedLevel => SceneManagement.SceneManager.current;
        public static string loadedLevelName => loadedLevel < 0 ? "" : SceneManagement.SceneManager.scenes[loadedLevel].Key;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.pending = index;
        public static void Quit() => EngineLoop.quitAsked = true;
        // Opens nothing: the address is logged.
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> data;
        static string file;

        static Dictionary<string, object> Data()
        {
            var f = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
            if (data != null && f == file) return data;
            file = f;
            data = new Dictionary<string, object>();
            if (File.Exists(f))
                foreach (var l in File.ReadAllLines(f).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                {
                    var v = Uri.UnescapeDataString(l[2]);
                    data[Uri.UnescapeDataString(l[1])] = l[0] == "i" ? int.Parse(v) : l[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
                }
            return data;
        }
        /// <summary>
        /// Each set call writes the whole file at once, while Unity writes PlayerPrefs only on Save
        /// or when the application quits.
        /// </summary>
        static void Set(string key, object value) { Data()[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue) => Data().TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static bool HasKey(string key) => Data().ContainsKey(key);
        public static void DeleteKey(string key) { Data().Remove(key); Save(); }
        public static void SetInt(string key, int value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static void SetString(string key, string value) => Set(key, value);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void Save() => File.WriteAllLines(file ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"), Data().Select(kv =>
            (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
            Uri.EscapeDataString(kv.Value is float x ? x.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString())));
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// This is always true, because loads here finish inside the call; in Unity it becomes true
        /// only when the operation ends.
        /// </summary>
        public bool isDone => true;
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class TextAsset : Object
    {
        internal byte[] data;
        public byte[] bytes => data;
        public string text => System.Text.Encoding.UTF8.GetString(data);
    }

    public static class Resources
    {
        // The stand-in's own hook: the start program may build assets (prefabs) in code. Objects made while it runs are
        // assets: outside every scene, not awake, copied into the scene by Instantiate.
        public static Func<string, Type, Object> provider;
        internal static bool building;
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Find(Path.Combine(Application.dataPath, "Resources"), path, typeof(T)) as T;
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { asset = Load<T>(path) };
        /// <summary>
        /// This frees nothing here, so the Resources cache keeps every asset it holds; Unity
        /// unloads assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();

        // From provider, else from a file <dir>/<path>.<any extension>: text assets get its bytes, art gets a blank
        // placeholder; otherwise null, as in Unity.
        internal static Object Find(string dir, string path, Type type)
        {
            var key = type.Name + ":" + Path.Combine(dir, path);
            if (cache.TryGetValue(key, out var o) && o) return o;
            if (provider != null)
            {
                building = true;
                try { o = provider(path, type); }
                finally { building = false; }
            }
            if (o == null)
            {
                var full = Path.Combine(dir, path);
                var folder = Path.GetDirectoryName(full);
                var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
                if (file == null) return null;
                if (type.IsAssignableFrom(typeof(TextAsset))) o = new TextAsset { data = File.ReadAllBytes(file) };
                else if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(.5f, .5f));
                else if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(1, 1);
                else if (type == typeof(AudioClip)) o = new AudioClip();
                else return null;
                o.name = Path.GetFileName(path);
            }
            if (!type.IsInstanceOfType(o)) return null;
            return cache[key] = o;
        }
    }

    // A bundle here is a folder of asset files, read as Resources reads its folder (Resources.provider is asked first;
    // with a provider, a bundle no folder holds has only the provider's assets).
    public class AssetBundle : Object
    {
        string folder;
        public static AssetBundle LoadFromFile(string path) => Directory.Exists(path) || Resources.provider != null ? new AssetBundle { folder = path, name = Path.GetFileName(path) } : null;
        public T LoadAsset<T>(string name) where T : Object => Resources.Find(folder, name, typeof(T)) as T;
        /// <summary>
        /// This does nothing here; in Unity it frees the bundle, and with true it also destroys the
        /// objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public static class Caching
    {
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
        public static bool ready => true;
    }

    public static class Screen
    {
        /// <summary>
        /// Unlike Unity, where Screen.width and Screen.height are read-only, these can be set, and
        /// they start at 1280 by 720.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public enum KeyCode { Space = 32, Escape = 27 }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    // No device: keys are only those pressed through EngineLoop.PressKey; there are no touches.
    public static class Input
    {
        internal static HashSet<KeyCode> queued = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static void Frame() { up = down; down = queued; queued = new HashSet<KeyCode>(); }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static Touch GetTouch(int index) => default;
        public static int touchCount => 0;
        public static Vector3 mousePosition => default;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The stand-in's own hook (scenes are not in the sources): the start program adds each scene in build order
        // with the code that creates its root objects. Application.LoadLevel(i) loads the i-th.
        public static void AddScene(string name, Action build) => scenes.Add(new KeyValuePair<string, Action>(name, build));
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static int current = -1, pending = -1;

        public static void LoadScene(string sceneName)
        {
            int i = scenes.FindIndex(s => s.Key == sceneName);
            if (i < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            else pending = i;
        }

        // At the start of the frame after LoadScene: every root object not kept by DontDestroyOnLoad is destroyed,
        // the scene's objects are made, and OnLevelWasLoaded is sent.
        internal static void Apply()
        {
            if (pending < 0) return;
            int i = pending;
            pending = -1;
            if (i >= scenes.Count) { Debug.LogError("Scene " + i + " couldn't be loaded"); return; }
            foreach (var g in EngineLoop.objects.ToArray()) if (!g.keep && g.transform._parent == null) g.Kill();
            current = i;
            scenes[i].Value?.Invoke();
            foreach (var b in EngineLoop.behaviours.ToArray()) if (b.isActiveAndEnabled) EngineLoop.Send(b, "OnLevelWasLoaded", out _, i);
        }
        internal static void Reset() { current = pending = -1; scenes.Clear(); Resources.cache.Clear(); Resources.provider = null; }
    }
}

// Unity's social-platform namespace: the project only imports it.
namespace UnityEngine.SocialPlatforms
{
    interface ISocialPlatform { }
}
