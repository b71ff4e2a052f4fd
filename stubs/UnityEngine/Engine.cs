// Stand-in for the Unity engine's API: time, input, logging, levels, physics bodies, sprites, animation and sound.
// Nothing is drawn or heard: what would be seen or heard is written as a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds here, while Unity's deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, Space, A, S, D, P }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Host.pressed.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Only records and logs the name here, where Unity would load the scene.
        /// </summary>
        public static void LoadLevel(string name) { Host.levelLoaded = name; Debug.Log("load level " + name); }
        public static void LoadLevel(int index) => LoadLevel(index.ToString());
        public static void Quit() { Host.quit = true; Debug.Log("quit"); }
    }

    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class Collider2D : Component { public bool isTrigger; }
    public class BoxCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        internal Collision2D(GameObject other) { gameObject = other; }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        internal Collision(GameObject other) { gameObject = other; }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }

    public class Animator : Component
    {
        public Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
    }

    public class AudioSource : Component
    {
        public float pitch = 1;
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound " + clip.name);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public float fillAmount = 1; public Sprite sprite; }
    public class Text : Component { public string text; }
}

// Named by the scripts; nothing in it is called.
namespace UnityEngine.SceneManagement { internal class Scene { } }
