// Stand-in of the Unity engine (not the engine): the value types, components and static services
// that the game's scripts call, with only those members. Sounds and particles print when they start.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Input
    {
        /// <summary>The pointer in screen pixels.</summary>
        public static Vector3 mousePosition { get { return Engine.pointer; } }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.pendingScene = name; }

        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    /// <summary>Orthographic, size 5, on a 960 x 640 screen.</summary>
    public class Camera : Behaviour
    {
        internal const float Size = 5, ScreenWidth = 960, ScreenHeight = 640;
        public float aspect = ScreenWidth / ScreenHeight;

        public static Camera main
        {
            get
            {
                GameObject found = Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (screen.x / ScreenWidth * 2 - 1) * Size * aspect,
                eye.y + (screen.y / ScreenHeight * 2 - 1) * Size, eye.z + screen.z);
        }

        /// <summary>Screen pixels, and the depth in front of the camera as z.</summary>
        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 eye = transform.position;
            return new Vector3(((world.x - eye.x) / (Size * aspect) + 1) / 2 * ScreenWidth,
                ((world.y - eye.y) / Size + 1) / 2 * ScreenHeight, world.z - eye.z);
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    public class Animator : Behaviour { }

    public class BoxCollider2D : Behaviour { }

    public class BoxCollider : Behaviour { }

    /// <summary>
    /// What sounds and particles share here: a start prints a line when it was not already
    /// playing, and it plays one second of game time unless stopped or set to loop.
    /// </summary>
    public abstract class Playback : Behaviour
    {
        long endFrame;
        bool playing;
        public bool loop;

        internal abstract string Word { get; }

        public bool isPlaying { get { return playing && (loop || Engine.frame < endFrame); } }

        public void Play()
        {
            if (!isPlaying)
                Console.WriteLine(Word + " " + name);
            playing = true;
            endFrame = Engine.frame + Engine.FramesPerSecond;
        }

        public void Stop() { playing = false; }
    }

    public class AudioSource : Playback
    {
        internal override string Word { get { return "sound"; } }
    }

    public class ParticleSystem : Playback
    {
        internal override string Word { get { return "particles"; } }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        /// <summary>The click listener, wired as the engine's inspector would.</summary>
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}
