// Stand-in for the Unity engine, which is not rebuilt: the frame loop with which the example plays the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        public static List<GameObject> scene = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        // Sounds, the activity's calls, the screenshot and quit, as they happen.
        public static List<string> notes = new List<string>();
        public static bool quit;
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static string level;
        internal static int frames;

        public static void Note(string text) {
            Console.WriteLine(text);
            notes.Add(text);
        }

        public static void Load(string name) {
            scene.Clear();
            destroyed.Clear();
            level = null;
            frames = 0;
            scenes[name]();
        }

        // One frame at 60 frames a second.
        public static void Frame() {
            foreach (MonoBehaviour b in Behaviours()) {
                if (b.enabled && !b.started) {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            CallAll("Update");
            foreach (GameObject go in scene) {
                // Bodies move by velocity alone, one sixtieth of it per frame: no gravity and no
                // collision detection, unlike Unity's physics; collisions arrive only through
                // Send.
                Rigidbody2D body = go.rigidbody2D;
                if (body != null) {
                    Vector3 p = go.transform.position;
                    go.transform.position = new Vector3(p.x + body.velocity.x / 60, p.y + body.velocity.y / 60, p.z);
                }
            }
            // On a touch every enabled script gets OnMouseDown, whereas Unity sends it only to
            // scripts whose collider lies under the pointer.
            if (Input.down) {
                CallAll("OnMouseDown");
            }
            CallAll("OnMouseOver");
            if (Input.up) {
                CallAll("OnMouseUp");
            }
            GUI.drawn.Clear();
            CallAll("OnGUI");
            for (int i = 0; i < destroyed.Count; i++) {
                scene.Remove(destroyed[i]);
                Send(destroyed[i], "OnDestroy");
            }
            destroyed.Clear();
            Input.down = Input.up = Input.escape = false;
            frames++;
            if (level != null) {
                Load(level);
            }
        }

        // A message to every script of the object, enabled or not, as collisions are sent.
        public static void Send(GameObject go, string message, params object[] args) {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) {
                Call(b, message, args);
            }
        }

        private static void CallAll(string message) {
            foreach (MonoBehaviour b in Behaviours()) {
                if (b.enabled) {
                    Call(b, message);
                }
            }
        }

        private static List<MonoBehaviour> Behaviours() {
            return scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        // An exception in a script is printed and the game goes on.
        private static void Call(MonoBehaviour b, string message, params object[] args) {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                try {
                    method.Invoke(b, args);
                } catch (TargetInvocationException e) {
                    Console.WriteLine(e.InnerException);
                }
            }
        }
    }
}
