// Stand-in for the engine's built-in components: sound, text, rendering and physics. They keep
// their state; only Rigidbody acts, moved by its velocity at each fixed step (Engine.cs).
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public float volume = 1;
        public float pitch = 1;
        public bool isPlaying;
        public AudioClip clip;

        /// <summary>
        /// This only sets the flag and plays nothing, unlike Unity, which plays the clip.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// This holds only a name, unlike Unity's Color, which holds RGBA floats; ToString here gives
    /// that name.
    /// </summary>
    public struct Color
    {
        private readonly string colorName;

        private Color(string colorName) { this.colorName = colorName; }

        public static Color yellow { get { return new Color("yellow"); } }
        public static Color white { get { return new Color("white"); } }

        public override string ToString() { return colorName; }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class GUIText : Component
    {
        public string text = "";
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionZ = 8 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public Vector3 centerOfMass;
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
