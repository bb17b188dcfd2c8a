// Stand-in for the Unity engine: math, input, physics 2D, player prefs, sound, texts and images,
// with only the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Vector2
    {
        public float x, y;

        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    }

    public struct Quaternion
    {
    }

    public enum KeyCode { None, Escape }

    // The host sets the pointer and the button for each frame; down, up and the key last one frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool buttonDown, button, buttonUp;
        public static KeyCode key;

        /// <summary>
        /// The button argument is ignored here, so every button index reads the one simulated
        /// button, unlike Unity, which tracks each button apart.
        /// </summary>
        public static bool GetMouseButtonDown(int b) => buttonDown;

        public static bool GetMouseButton(int b) => button;

        public static bool GetMouseButtonUp(int b) => buttonUp;

        public static bool GetKeyDown(KeyCode k) => key == k;
    }

    // A screen pixel is a world unit.
    public class Camera
    {
        public static readonly Camera main = new Camera();
        public readonly Transform transform = new Transform();

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(p.x, p.y, transform.position.z + p.z);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480 in this stub, unlike Unity, where they are properties that report
        /// the actual screen size.
        /// </summary>
        public const int width = 800, height = 480;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// Nothing in this stub reads timeScale, so frames and WaitForSeconds always advance by the
        /// fixed step, unlike Unity, which scales game time by it.
        /// </summary>
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which saves them between runs;
        /// only ints are kept.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class Collider2D : Component
    {
        public Vector2 size;
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 p) =>
            Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null
                && Math.Abs(p.x - c.transform.position.x) * 2 <= c.size.x && Math.Abs(p.y - c.transform.position.y) * 2 <= c.size.y);
    }

    public static class AudioListener
    {
        static bool paused;

        public static bool pause
        {
            get => paused;
            set
            {
                if (paused != value)
                    Engine.Show("AudioListener.pause: " + value);
                paused = value;
            }
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (!AudioListener.pause)
                Engine.Show(gameObject.name + " plays " + clip);
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name) => this.name = name;
    }

    public class GUITexture : Component
    {
        Texture2D t;

        public Texture2D texture { get => t; set => t = Set(t, value, "texture"); }
    }

    public class GUIText : Component
    {
        string t;

        public string text { get => t; set => t = Set(t, value, "text"); }
    }

    // Shows its text as a GUIText does.
    public class TextMesh : GUIText
    {
    }

    public class Renderer : Component
    {
        Material m;

        public Material material => m ??= new Material { owner = this };
    }

    public class Material
    {
        internal Renderer owner;
        Texture2D t;

        public Texture2D mainTexture { get => t; set => t = owner.Set(t, value, "texture"); }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => ints[name] = Set(ints.GetValueOrDefault(name), value, name);
    }
}

namespace UnityEngine.UI
{
    // The UI image and text show their texture and text as GUITexture and GUIText do.
    public class RawImage : GUITexture
    {
    }

    public class Text : GUIText
    {
    }
}
