// Stand-in for the Unity engine, which is not rebuilt: GUI, Screen, Time and Input, as a portrait phone.
using System.Collections.Generic;

namespace UnityEngine {
    public enum ScaleMode { ScaleAndCrop }

    public enum KeyCode { Escape }

    public static class GUI {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        // What OnGUI drew in the last frame, each with its rect on the screen.
        public static List<string> drawn = new List<string>();
        private static Rect window;

        public static Rect Window(int id, Rect rect, WindowFunction func, string text) {
            window = rect;
            func(id);
            return rect;
        }

        public static bool Button(Rect rect, Texture image) {
            Draw("Button", rect, image.name);
            float x = Input.mousePosition.x - window.x - rect.x;
            float y = Screen.height - Input.mousePosition.y - window.y - rect.y;
            // True on the frame of the touch, unlike Unity, whose button answers on release.
            return Input.down && x >= 0 && x < rect.width && y >= 0 && y < rect.height;
        }

        public static void DrawTexture(Rect rect, Texture image, ScaleMode scaleMode) {
            Draw("DrawTexture", rect, image.name);
        }

        public static void Box(Rect rect, Texture image) {
            Draw("Box", rect, image.name);
        }

        public static void Label(Rect rect, string text) {
            Draw("Label", rect, text);
        }

        private static void Draw(string what, Rect rect, string content) {
            drawn.Add(string.Format("{0} {1} ({2}, {3}, {4}, {5})", what, content, window.x + rect.x, window.y + rect.y, rect.width, rect.height));
        }
    }

    public static class Screen {
        public const int width = 480;
        public const int height = 800;
    }

    public static class Time {
        public static float timeSinceLevelLoad {
            get { return Engine.frames / 60f; }
        }
    }

    public static class Input {
        public static Vector3 mousePosition;
        // This frame's touch, release and back key, set by whoever plays the engine's part.
        public static bool down;
        public static bool up;
        public static bool escape;

        public static bool GetKeyDown(KeyCode key) {
            return key == KeyCode.Escape && escape;
        }
    }
}
