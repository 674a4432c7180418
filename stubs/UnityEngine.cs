// Stand-in for the Unity engine, the host that is not rebuilt here: only the members that the
// game's scripts, UIManager, the example and the tests call, each doing its work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine {
    public class Object {
        public string name;
    }

    public class SerializeField : Attribute {
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {
    }

    public class AudioSource : Behaviour {
    }

    public class Sprite : Object {
    }

    public class Transform : Component {
        private List<Transform> children = new List<Transform>();
        public Vector3 eulerAngles;

        /// <summary>
        /// Only adds this transform to the new parent's list, so it stays listed under any old
        /// parent, and a null parent throws; Unity moves it and treats null as the scene root.
        /// </summary>
        public void SetParent(Transform parent) {
            parent.children.Add(this);
        }

        public Transform Find(string path) {
            Transform found = this;
            foreach (string childName in path.Split('/')) {
                found = found.children.Find(child => child.gameObject.name == childName);
                if (found == null) return null;
            }
            return found;
        }

        /// <summary>
        /// Adds the angles directly without wrapping, unlike Unity, which rotates by a quaternion
        /// and reports eulerAngles in the range 0 to 360.
        /// </summary>
        public void Rotate(Vector3 euler) {
            eulerAngles = new Vector3(eulerAngles.x + euler.x, eulerAngles.y + euler.y, eulerAngles.z + euler.z);
        }
    }

    public class GameObject : Object {
        private static List<GameObject> all = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// Only sets the flag; Unity also runs OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) {
            activeSelf = value;
        }

        /// <summary>
        /// Awake runs even on an inactive object and Start never runs by itself, unlike Unity.
        /// </summary>
        public T AddComponent<T>() where T : Component {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() {
            foreach (Component component in components) {
                if (component is T) return (T)(object)component;
            }
            return default(T);
        }

        public void SendMessage(string methodName) {
            foreach (Component component in components.ToArray()) {
                Send(component, methodName);
            }
        }

        private static void Send(Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(component, null);
        }

        /// <summary>
        /// Checks only the object's own flag, not its parents', and prefers the newest match; Unity
        /// requires the object to be active in the hierarchy.
        /// </summary>
        public static GameObject Find(string name) {
            for (int i = all.Count - 1; i >= 0; i--) {
                if (all[i].name == name && all[i].activeSelf) return all[i];
            }
            return null;
        }
    }

    public static class Screen {
        public static int width = 640;
        public static int height = 1136;
    }

    public static class Resources {
        public static T Load<T>(string path) where T : Object, new() {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            if (!Directory.Exists(folder)) return null;
            foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
                T asset = new T();
                asset.name = Path.GetFileNameWithoutExtension(file);
                return asset;
            }
            return null;
        }
    }

    public static class JsonUtility {
        private static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj) {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }
    }

    public static class PlayerPrefs {
        private static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

        private static Dictionary<string, int> Read() {
            if (!File.Exists(path)) return new Dictionary<string, int>();
            return JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(path));
        }

        public static int GetInt(string key, int defaultValue) {
            int value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            File.WriteAllText(path, JsonSerializer.Serialize(prefs));
        }
    }

    public static class Application {
        /// <summary>
        /// Prints the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) {
            Console.WriteLine(url);
        }
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        private UnityAction calls;

        public void AddListener(UnityAction call) {
            calls += call;
        }

        public void Invoke() {
            if (calls != null) calls();
        }
    }
}

namespace UnityEngine.UI {
    public class Button : Behaviour {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Text : Behaviour {
        public string text;
    }

    public class Image : Behaviour {
        public Sprite sprite;
    }

    public class CanvasScaler : Behaviour {
        public float scaleFactor = 1;
    }
}

namespace UnityEngine.Advertisements {
}
