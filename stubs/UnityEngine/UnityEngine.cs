// A stand-in for the Unity engine, not the engine itself: only the members that the scripts in src/
// call, and the few that the host program in example/ needs to drive them and read back the result.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class GUIText
    {
        public string text { get; set; }
    }

    public class GUITexture
    {
        /// <summary>The stand-in takes pixelInset, in screen pixels, as the texture's rectangle on screen.</summary>
        public Rect pixelInset { get; set; }
        public Color color { get; set; }
        public bool HitTest(Vector2 position) =>
            position.x >= pixelInset.x && position.x < pixelInset.x + pixelInset.width
            && position.y >= pixelInset.y && position.y < pixelInset.y + pixelInset.height;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; private set; }
        public static void SetResolution(int width, int height, bool fullscreen)
        { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
    }

    /// <summary>Kept in memory. SetInt stands for the level scenes, not in this project, that save "lvl" and "score".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public enum KeyCode { Escape = 27 }

    public enum TouchPhase { Began, Stationary }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        /// <summary>The coming frame's touches and released keys, set by the host program.</summary>
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly List<KeyCode> keysReleased = new List<KeyCode>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyUp(KeyCode key) => keysReleased.Contains(key);
    }

    /// <summary>Loads and quits are recorded, in the order asked, for the host program to show.</summary>
    public static class Application
    {
        public static readonly List<int> levelsAsked = new List<int>();
        public static bool quitAsked;
        public static void LoadLevel(int index) => levelsAsked.Add(index);
        public static void Quit() => quitAsked = true;
    }
}
