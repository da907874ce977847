// Stand-in kecil mesin Unity (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement, TMPro), bukan Unity.
// Hanya anggota yang dipanggil skrip di src/, ditambah yang dibutuhkan host untuk memainkannya:
// AddComponent (memanggil Awake), SendMessage (event fisika dan mouse), Engine.Frame/PressKey/Click.
// Tidak ada hierarki anak, render, fisika, maupun perangkat suara.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Seperti Unity: objek yang sudah dihancurkan bernilai false
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        // Komponen pertama bertipe T pada objek yang aktif
        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.activeComponents.OfType<T>().FirstOrDefault();
        }

        // Salinan prefab beserta salinan komponennya, di posisi tertentu
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.position = position;
            foreach (var c in original.components)
            {
                clone.Add((Component)c.MemberwiseClone());
            }
            return clone;
        }

        /// <summary>
        /// Destruction happens at once here, so the object drops out of Find and FindObjectOfType
        /// immediately; Unity delays it until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Memanggil pesan Unity (Awake, Start, Update, OnTriggerEnter2D, ...) bila skrip memilikinya
        internal void Call(string method, object value)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider2D : Component
    {
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal static IEnumerable<Component> activeComponents => scene.Where(go => go.activeSelf).SelectMany(go => go.components);

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        /// <summary>
        /// Only sets the flag: unlike Unity, no OnEnable, OnDisable or first Awake is triggered.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Tanpa hierarki anak: mencari di objek ini saja
        public T GetComponentInChildren<T>() => GetComponent<T>();

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            c.started = false;
            components.Add(c);
            // Awake runs even when the object is inactive, whereas Unity calls Awake on an
            // inactive object only once it is activated.
            c.Call("Awake", null);
            return c;
        }

        // Dipakai host untuk event fisika dan mouse (OnTriggerEnter2D, OnTriggerExit2D, OnMouseDown)
        public void SendMessage(string methodName, object value = null)
        {
            // A message no component handles is silently ignored, while Unity's default
            // SendMessage logs an error when there is no receiver.
            components.ToList().ForEach(c => c.Call(methodName, value));
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(go => go.activeSelf && go.name == name);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public record struct Color(float r, float g, float b, float a = 1f);

    public enum KeyCode
    {
        None,
        Escape,
        Space
    }

    public static class Input
    {
        internal static KeyCode key;
        internal static bool click;

        public static bool anyKeyDown => key != KeyCode.None || click;

        public static bool GetMouseButtonDown(int button) => click && button == 0;

        public static bool GetKeyDown(KeyCode k) => k != KeyCode.None && key == k;
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    // Nilai disimpan selama program berjalan
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        /// <summary>
        /// Does nothing and the values live only in memory, while Unity's Save writes them to disk.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static void Quit() => Console.WriteLine("Application.Quit: game keluar");
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class AudioClip : Object
    {
    }

    // Tidak ada perangkat suara: mencatat nama klip yang diputar
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("Suara: " + clip.name);
    }

    // Bagian host: yang dikerjakan Unity sendiri di luar skrip
    public static class Engine
    {
        // Satu frame: Start sekali, lalu Update, pada setiap komponen objek yang aktif
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var all = GameObject.activeComponents.ToList();
            foreach (var c in all.Where(c => !c.started && Alive(c)))
            {
                c.started = true;
                c.Call("Start", null);
            }
            foreach (var c in all.Where(Alive))
            {
                c.Call("Update", null);
            }
            Input.key = KeyCode.None;
            Input.click = false;
        }

        // Tombol dan klik berlaku selama satu frame berikutnya
        public static void PressKey(KeyCode key) => Input.key = key;

        public static void Click() => Input.click = true;

        static bool Alive(Component c) => !c.destroyed && c.gameObject.activeSelf;
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        // Host membangun isi scene di sini (pengganti file scene Unity)
        public static Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        // Mengakhiri objek scene lama, lalu membuka scene baru
        public static void LoadScene(string sceneName)
        {
            // Loads synchronously inside the call, while Unity finishes LoadScene in the next
            // frame, so code after the call here already sees the new scene's objects.
            GameObject.scene.ToList().ForEach(Object.Destroy);
            active = new Scene { name = sceneName };
            Debug.Log("Scene: " + sceneName);
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
