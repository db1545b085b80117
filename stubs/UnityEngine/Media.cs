// Stand-in for Unity's rendering, camera, canvas, animation, audio and particle types: they hold their values and draw or play nothing. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Never null here, whatever the name; Unity's Shader.Find gives null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        [NonSerialized] Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Shader shader { get; }
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; }
        public Material(Material source) : this(source.shader)
        {
            colors = new Dictionary<string, Color>(source.colors);
            mainTexture = source.mainTexture;
            mainTextureScale = source.mainTextureScale;
        }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        /// <summary>
        /// "_Color" counts as present for any shader here; in Unity the shader decides.
        /// </summary>
        public bool HasProperty(string name) => name == "_Color" || colors.ContainsKey(name);
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : Color.white;
        public bool SetPass(int pass) => true;
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// Copies nothing, so the texture keeps no pixels; Unity reads them from the active render
        /// texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public enum RenderTextureFormat { ARGB32 }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer, RenderTextureFormat.ARGB32);
        public static void ReleaseTemporary(RenderTexture temp) { }
        public void Release() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Font : Object { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
    }

    public class Renderer : Component
    {
        Material _material;
        public bool enabled { get; set; } = true;
        public Material material { get => _material ?? (_material = new Material(Shader.Find("Default"))); set => _material = value; }
        /// <summary>
        /// The same object as material here; in Unity reading material gives the renderer its own
        /// copy of the shared one.
        /// </summary>
        public Material sharedMaterial { get => material; set => material = value; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public enum CameraClearFlags { SolidColor = 2, Depth = 3 }

    public class Camera : Behaviour
    {
        public static Camera main => EngineLoop.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
        public RenderTexture targetTexture { get; set; }
        public float orthographicSize { get; set; } = 5;
        public bool orthographic { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public float aspect { get; set; } = 16f / 9;
        public void Render() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
    }

    public enum VerticalWrapMode { Truncate, Overflow }

    public class TextGenerator
    {
        public int lineCount { get; internal set; }
    }

    // Screen space is taken as world space: there is no camera projection.
    public static class RectTransformUtility
    {
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam = null)
        {
            var r = rect.rect; var p = (Vector2)rect.position;
            return screenPoint.x >= p.x + r.x && screenPoint.x <= p.x + r.x + r.width && screenPoint.y >= p.y + r.y && screenPoint.y <= p.y + r.y + r.height;
        }
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => worldPoint;
    }

    public static class GL
    {
        public const int QUADS = 7;
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
    }

    public enum WrapMode { Once = 1, Loop = 2 }

    public class AnimationClip : Object
    {
        // Settable here, as clips come from no asset file.
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    // A state plays by the game clock; nothing is animated.
    public sealed class AnimationState
    {
        internal AnimationClip clip;
        internal Animation owner;
        bool _enabled;
        float _t, _since;
        public string name { get; internal set; }
        public float weight { get; set; }
        public float speed { get; set; } = 1;
        public WrapMode wrapMode { get; set; }
        float T => _enabled ? _t + (Time.time - _since) * speed : _t;
        internal void Set(float t) { _t = t; _since = Time.time; }
        public bool enabled { get => _enabled; set { Set(T); _enabled = value; } }
        public float normalizedTime { get => clip.length > 0 ? T / clip.length : _enabled ? 1 : 0; set => Set(value * clip.length); }
        internal bool playing => _enabled && ((wrapMode != 0 ? wrapMode : clip.wrapMode != 0 ? clip.wrapMode : owner.wrapMode) == WrapMode.Loop || T < clip.length);
    }

    public class Animation : Behaviour, IEnumerable
    {
        [SerializeField] List<AnimationClip> clips = new List<AnimationClip>();
        [NonSerialized] List<AnimationState> _states;
        public WrapMode wrapMode { get; set; }

        List<AnimationState> States => _states ?? (_states = clips.Select(c => new AnimationState { clip = c, name = c.name, owner = this }).ToList());
        public AnimationState this[string name] => States.FirstOrDefault(s => s.name == name) ?? (anyClip && null != name ? Blank(name) : null);
        bool anyClip;
        // Not called by the project: a blank placeholder's Animation holds every clip it is asked for, of no length.
        public void HoldAnyClip() => anyClip = true;
        AnimationState Blank(string name) { AddClip(new AnimationClip { name = name }, name); return States[States.Count - 1]; }
        public AnimationClip GetClip(string name) => this[name]?.clip;
        // Not called by the project: lets a start program give an Animation its clips.
        public void AddClip(AnimationClip clip, string newName) { clips.Add(clip); States.Add(new AnimationState { clip = clip, name = newName, owner = this }); }

        public bool Play(string animation)
        {
            var s = this[animation];
            if (s == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
            foreach (var o in States) if (o != s) o.enabled = false;
            if (!s.playing) s.Set(0);
            s.enabled = true;
            s.weight = 1;
            return true;
        }
        public bool IsPlaying(string name) => this[name]?.playing == true;
        public bool isPlaying => States.Any(s => s.playing);
        public void Stop() { foreach (var s in States) Stop(s.name); }
        public void Stop(string name)
        {
            var s = this[name];
            if (s == null) return;
            s.enabled = false;
            s.Set(0);
        }
        public void Sample() { }
        public IEnumerator GetEnumerator() => States.ToList().GetEnumerator();
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
        public void Play(string stateName) { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public bool loop { get; set; }
        public void Play() => playing = true;
        public void Stop() => playing = false;
        /// <summary>
        /// False for a playing system that does not loop; Unity's IsAlive is also true while such a
        /// system emits or has live particles.
        /// </summary>
        public bool IsAlive() => playing && loop;
    }
}
