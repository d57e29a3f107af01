// Stand-in for the Unity engine (UnityEngine): the built-in components the game uses. Their state
// is kept for the game and the host to read; nothing is drawn, animated or played.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float orthographicSize = 1;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The live camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public static Camera mainCamera { get { return main; } }

        /// <summary>A plain orthographic mapping: the camera's position is the screen's centre, and
        /// orthographicSize world units span half the screen's height.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // Ignores the camera's rotation and fieldOfView and gives the z offset as depth,
            // unlike Unity, which projects through the camera's full view and gives the distance
            // from the camera.
            Vector3 d = position - transform.position;
            float pixels = Screen.height / 2f / orthographicSize;
            return new Vector3(Screen.width / 2f + d.x * pixels, Screen.height / 2f + d.y * pixels, d.z);
        }
    }

    public class AnimationClip : Object
    {
        public WrapMode wrapMode;
        public float length = 1;
    }

    public class AnimationState
    {
        public float time, speed = 1, length;
    }

    /// <summary>Clips by name, their states, and which one plays.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip.length }; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                return states.TryGetValue(name, out s) ? s : null;
            }
        }

        public void Play() { playing = states.Keys.FirstOrDefault(); }
        public void Play(string animation) { playing = animation; }
        public void Play(string animation, PlayMode mode) { playing = animation; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
        public Color GetColor(string propertyName) { return colors[propertyName]; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { return offsets[propertyName]; }
    }

    public class Renderer : Behaviour
    {
        Material shared;

        /// <summary>
        /// Hands out one empty Material made on first use, unlike Unity, which gives a copy of the
        /// renderer's shared material.
        /// </summary>
        public Material material { get { return shared ?? (shared = new Material()); } }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleRenderer : Renderer { }

    public class Light : Behaviour { }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class Collider : Behaviour { }

    /// <summary>A box around its object's position, size wide on each axis.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }
}
