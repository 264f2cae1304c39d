// Stand-in for the Unity engine, which is not rebuilt: the application on an Android phone, with no Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public enum RuntimePlatform { WindowsEditor, WindowsPlayer, IPhonePlayer, Android }

    public static class Application {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SpaceMarbles");
        public static string dataPath = AppContext.BaseDirectory;

        public static void LoadLevel(string name) {
            Engine.level = name;
        }

        public static void Quit() {
            Engine.quit = true;
            Engine.Note("quit");
        }

        // There is no renderer: the screenshot is a blank 1 x 1 image.
        public static void CaptureScreenshot(string fileName) {
            // The file is written at once, while Unity writes a screenshot only at the end of the
            // frame.
            string path = Path.Combine(persistentDataPath, fileName);
            Directory.CreateDirectory(persistentDataPath);
            File.WriteAllBytes(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
            Engine.Note("screenshot " + path);
        }
    }

    public static class Resources {
        public static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string name) {
            Object prefab;
            prefabs.TryGetValue(name, out prefab);
            return prefab;
        }
    }

    // Kept as lines KEY=VALUE in a file in persistentDataPath.
    public static class PlayerPrefs {
        private static string FilePath {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, int> Read() {
            Dictionary<string, int> prefs = new Dictionary<string, int>();
            if (File.Exists(FilePath)) {
                foreach (string line in File.ReadAllLines(FilePath)) {
                    string[] pair = line.Split('=');
                    prefs[pair[0]] = int.Parse(pair[1]);
                }
            }
            return prefs;
        }

        public static int GetInt(string key) {
            int value;
            Read().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    // Whatever class and field is asked for, the answer stands for the game's Android activity.
    public class AndroidJavaClass {
        public AndroidJavaClass(string className) {
        }

        public T GetStatic<T>(string fieldName) {
            return (T)(object)new AndroidJavaObject();
        }
    }

    public class AndroidJavaObject {
        /// <summary>
        /// Nothing reaches Java: the call is only noted as the method name and its arguments joined
        /// by spaces, trimmed when there are none.
        /// </summary>
        public void Call(string methodName, params object[] args) {
            Engine.Note((methodName + " " + string.Join(" ", args)).Trim());
        }
    }

    public class HeaderAttribute : Attribute {
        /// <summary>
        /// The header text is dropped; Unity keeps it to show above the field in the Inspector.
        /// </summary>
        public HeaderAttribute(string header) {
        }
    }
}
