// A plain stand-in for the Unity engine, which is not rebuilt: only the members the scripts call.
using System.Collections.Generic;

namespace UnityEngine {
    public class SerializeField : System.Attribute {
    }

    public class Object {
        /// <summary>
        /// Only null gives false here; in Unity a destroyed object also converts to false.
        /// </summary>
        public static implicit operator bool(Object o) {
            return o != null;
        }

        /// <summary>
        /// Only the position is taken here; rotation is ignored and nothing is cloned, whereas
        /// Unity copies the original with its components.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            var copy = new GameObject();
            copy.transform.position = position;
            return copy;
        }
    }

    public class GameObject : Object {
        // Every GameObject made.
        public static List<GameObject> all = new List<GameObject>();

        public Transform transform = new Transform();

        public bool activeSelf = true;

        public GameObject() {
            all.Add(this);
        }

        /// <summary>
        /// Only the flag changes; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) {
            activeSelf = value;
        }
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject = new GameObject();
    }

    public class Transform {
        public Vector3 position;

        public Vector3 localScale = Vector3.one;
    }

    public class RectTransform : Transform {
        public Vector2 anchoredPosition;
    }

    public struct Vector2 {
        public float x, y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) {
            return new Vector2(a.x + b.x, a.y + b.y);
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public static Vector3 zero = new Vector3(0f, 0f, 0f);

        public static Vector3 one = new Vector3(1f, 1f, 1f);

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 v, float f) {
            return new Vector3(v.x * f, v.y * f, v.z * f);
        }
    }

    public struct Quaternion {
        public static Quaternion identity;
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer, WP8Player }

    public static class Application {
        public static RuntimePlatform platform;
    }

    public enum KeyCode { Escape, Space }

    public static class Input {
        public static List<KeyCode> keysUp = new List<KeyCode>();

        public static bool GetKeyUp(KeyCode key) {
            return keysUp.Contains(key);
        }
    }

    public static class Time {
        public static float deltaTime;
    }
}

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        public string text;

        public Color color;

        public RectTransform rectTransform = new RectTransform();
    }
}
