// Stand-in for the Unity engine, which is not rebuilt: objects, components and the scene they live in.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;

        public static void Destroy(Object obj) {
            GameObject go = obj as GameObject;
            // Only GameObjects are queued; a component passed in is ignored, whereas Unity removes
            // that component.
            if (go != null && Engine.scene.Contains(go) && !Engine.destroyed.Contains(go)) {
                Engine.destroyed.Add(go);
            }
        }

        public static Object Instantiate(Object original) {
            // Only a GameObject can be cloned here, any other object fails the cast; components
            // are copied member by member, so arrays and objects in their fields stay shared with
            // the original.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform = (Transform)source.transform.MemberwiseClone();
            copy.transform.gameObject = copy;
            foreach (Component c in source.components) {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public Rigidbody2D rigidbody2D {
            get { return GetComponent<Rigidbody2D>(); }
        }

        public bool CompareTag(string tag) {
            return this.tag == tag;
        }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new() {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour {
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Vector3 localEulerAngles {
            get { return eulerAngles; }
            set { eulerAngles = value; }
        }
    }

    public class Camera : Component {
        public float orthographicSize = 5;

        public static Camera main {
            // The first object in the scene that has a Camera, whatever its tag, while Unity looks
            // for the camera tagged MainCamera.
            get { return Engine.scene.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p) {
            float unit = 2 * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, 0);
        }
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
    }

    public class Collider2D : Component {
    }

    public class Collision2D {
        public GameObject gameObject;
    }

    public class AudioSource : Component {
        public void PlayOneShot(AudioClip clip) {
            Engine.Note("play " + clip.name);
        }
    }

    public class AudioClip : Object {
    }

    public class Texture : Object {
    }

    public class GUISkin : Object {
    }
}
