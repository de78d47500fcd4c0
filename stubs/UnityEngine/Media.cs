// Stand-in for the game engine (not the engine itself): sound, rendering and network parts only
// record or log what is asked of them. No audio is played, nothing is drawn, nothing is sent.
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; }

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float volume = 1f;
        public bool isPlaying;

        static string Title(AudioClip c) { return c == null ? "(no clip)" : c.name; }

        public void Play()
        {
            isPlaying = true;
            Engine.Write("sound: play " + Title(clip));
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Write("sound: stop " + Title(clip));
        }

        public void PlayOneShot(AudioClip c, float volumeScale) { Engine.Write("sound: " + Title(c)); }
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;

        public bool SetPass(int pass) { return true; }
    }

    public class Renderer : Component
    {
        Material instance;
        public bool enabled = true;

        /// <summary>The renderer's own material, made on first use.</summary>
        public Material material { get { return instance ?? (instance = new Material()); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>Records each primitive drawn this frame as "MODE vertices".</summary>
    public static class GL
    {
        public const int LINES = 1;
        public const int TRIANGLES = 4;
        public const int QUADS = 7;

        public static readonly List<string> drawn = new List<string>();
        static int mode, vertices;

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Color(Color c) { }

        public static void Begin(int primitive)
        {
            mode = primitive;
            vertices = 0;
        }

        public static void Vertex3(float x, float y, float z) { vertices++; }

        public static void End()
        {
            drawn.Add((mode == LINES ? "LINES" : mode == TRIANGLES ? "TRIANGLES" : "QUADS") + " " + vertices);
        }
    }

    /// <summary>A web request that is only logged; it is done at once with no answer.</summary>
    public class WWW
    {
        public WWW(string url) { Engine.Write("request: " + url); }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }
}
