/*
 * Provides static helpers for bundle loading: a platform folder name, pack file names taken from
 * bundle paths, and directory paths that end in a slash. The streaming and storage paths are built
 * on first read, kept in static fields and reused afterwards, with an empty string meaning the
 * path has not been built yet. The storage path asks the native Android connector first and falls
 * back to Unity's persistent data path.
 */
using UnityEngine;

namespace Bundle
{
    public class Path
    {
        //////////////////////////////////////////////////////////@ REGION Variable

        static string _streamingUrl = string.Empty;
        static string _streamingPath = string.Empty;
        static string _dataStoragePath = string.Empty;

        //////////////////////////////////////////////////////////@ REGION Extern Property

        ///<summary>
        ///현재 플랫폼 이름 (ios, android 과 같은 순수 소문자 문자열 값)
        ///</summary>
        public static string curPlatformName
        {
            get
            {
                return PlatformName(Application.platform);
            }
        }

        public static string PlatformName(RuntimePlatform _platform)
        {
            switch (_platform)
            {
                // The Windows editor maps to "Android", so editor runs use the Android folder
                // name.
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.Android:
                {
                    return "Android";
                }
                case RuntimePlatform.IPhonePlayer:
                {
                    return "iOS";
                }
                case RuntimePlatform.OSXWebPlayer:
                case RuntimePlatform.WindowsWebPlayer:
                {
                    return "WebPlayer";
                }
                case RuntimePlatform.WindowsPlayer:
                {
                    return "Windows";
                }
                case RuntimePlatform.OSXPlayer:
                {
                    return "OSX";
                }
            }
            // Any platform not listed, including Linux or console players, gets "unknown".
            return "unknown";
        }



        /// <summary>
        /// Splits on '/' and keeps the last segment that contains ".pak", so "a/x.pak/y.pak/z"
        /// gives "y.pak". If no segment matches, the last segment is used, so "a/b/c" gives "c" and
        /// "a/b/" gives an empty string. Null or empty input returns an empty string.
        /// </summary>
        public static string SplitPackName(string _bundle_name)
        {
            string split_name = string.Empty;

            if (!string.IsNullOrEmpty(_bundle_name))
            {
                string[] split_list = _bundle_name.Split('/');

                int Length = split_list.Length;
                for (int i = 0; i < Length; i++)
                {
                    if (split_list[i].Contains(".pak"))
                    {
                        split_name = split_list[i];
                    }
                }

                // Only reached when no segment contains ".pak"; Split always returns at least one
                // element, so Length - 1 is a valid index.
                if (string.IsNullOrEmpty(split_name))
                {
                    split_name = split_list[Length - 1];
                }
            }

            return split_name;
        }

        /// <summary>
        /// Appends ".pak" to what SplitPackName returns unless it already contains ".pak", so
        /// "a/b/c" gives "c.pak" and "a/b.pak/c" gives "b.pak". Empty input stays empty.
        /// </summary>
        public static string MakePackFileName(string _bundle_name)
        {
            string pack_name = SplitPackName(_bundle_name);

            if (!string.IsNullOrEmpty(pack_name) && !pack_name.Contains(".pak"))
            {
                pack_name += ".pak";
            }

            return pack_name;
        }

        ///<summary>
        ///스트리밍 에셋 폴더의 절대 경로 (/로 끝나는 경로명)
        ///</summary>
        public static string StreamingURL
        {
            get
            {
                // The value does not change while the app runs, so it is built once and then
                // reused.
                if (string.IsNullOrEmpty(_streamingUrl))
                {
                    _streamingUrl = Application.streamingAssetsPath + "/";

                    Debug.LogFormat("streaming url: {0}", _streamingUrl);
                }
                return _streamingUrl;
            }
        }

        /// <summary>
        /// Builds the same string as StreamingURL but keeps it in a separate cache field.
        /// </summary>
        public static string StreamingPath
        {
            get
            {
                if (string.IsNullOrEmpty(_streamingPath))
                {
                    _streamingPath = Application.streamingAssetsPath + "/";

                    Debug.LogFormat("streaming path: {0}", _streamingPath);
                }
                return _streamingPath;
            }
        }

        // -----------------------------------------------------------------

        ///<summary>
        ///저장 캐시 경로 (/ 로 끝나는 경로명)
        ///</summary>
        public static string DataStoragePath
        {
            get
            {
                if (string.IsNullOrEmpty(_dataStoragePath))
                {
                    // DataStorageRoot is read only on the first access, so any fallback chosen
                    // then stays in use for the rest of the session.
                    _dataStoragePath = DataStorageRoot + "/";
                    Debug.LogFormat("cache path: {0}", _dataStoragePath);
                }
                return _dataStoragePath;
            }
        }

        public static string DataStorageRoot
        {
            get
            {
                // This getter is not cached, so each read calls into the native connector again.
                string path = NConnectorAndroid.Instance.GetPersistenceDataPath();
                // When the native path is null or empty, the error is logged and sent through
                // ExceptionHandler on every read that reaches this branch.
                if (string.IsNullOrEmpty(path))
                {
                    path = Application.persistentDataPath;

                    string s = string.Format("fail getPersistenceDataPath. use to: {0}", path);
                    Debug.LogErrorFormat(s);
                    ExceptionHandler.Instance.SendLog(s);
                }
                return path;
            }
        }
    }
}
