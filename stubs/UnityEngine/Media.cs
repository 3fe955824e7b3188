// Stands in for the Unity engine (UnityEngine): cameras, renderers, materials, text meshes,
// animation and audio. Nothing is drawn or heard; clips keep time, and a clip that carries an end
// position puts its object there when it ends.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Camera maps screen points through its transform's rotation and position. It takes
    /// orthographicSize, or the tangent of half fieldOfView, as the view's half-height. Animation
    /// advances its playing states only in Tick. Each CopyTo copies a component's settings into a
    /// clone made by Instantiate. A Renderer clone gets a new Material with the same name and
    /// texture, but colours set with SetColor are not carried over.
    /// </summary>
    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5, fieldOfView = 60, nearClipPlane = 0.3f;

        float TanHalf => (float)Math.Tan(fieldOfView * Math.PI / 360);

        // The screen point in units of half the screen height around its centre.
        static void Normalized(Vector3 p, out float nx, out float ny)
        {
            float half = Screen.height / 2f;
            nx = (p.x - Screen.width / 2f) / half;
            ny = (p.y - half) / half;
        }

        Vector3 Along(float nx, float ny, float depth)
        {
            var r = transform.rotation;
            Vector3 right = r * Vector3.right, up = r * Vector3.up, fwd = r * Vector3.forward;
            return orthographic
                ? transform.position + right * (nx * orthographicSize) + up * (ny * orthographicSize) + fwd * depth
                : transform.position + (fwd + right * (nx * TanHalf) + up * (ny * TanHalf)) * depth;
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Normalized(p, out float nx, out float ny);
            Vector3 near = Along(nx, ny, nearClipPlane);
            return new Ray(near, orthographic ? transform.rotation * Vector3.forward : near - transform.position);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Normalized(p, out float nx, out float ny);
            return Along(nx, ny, p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float scale = orthographic ? orthographicSize : local.z * TanHalf, half = Screen.height / 2f;
            return new Vector3(Screen.width / 2f + local.x / scale * half, half + local.y / scale * half, local.z);
        }

        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            base.CopyTo(clone, map);
            var c = (Camera)clone;
            (c.orthographic, c.orthographicSize, c.fieldOfView, c.nearClipPlane) = (orthographic, orthographicSize, fieldOfView, nearClipPlane);
        }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : default;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        public Material material { get => _material ??= new Material(); set => _material = value; }
        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            var r = (Renderer)clone;
            r.enabled = enabled;
            r._material = new Material { name = material.name, mainTexture = material.mainTexture };
        }
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        internal override void CopyTo(Component clone, Func<object, object> map) => ((TextMesh)clone).text = text;
    }

    public class AnimationClip : Object
    {
        public float length { get; }
        public WrapMode wrapMode { get; set; }
        // The local position the clip leaves its object at, set by the host's builders; null moves nothing.
        public Vector3? endPosition;
        public AnimationClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AnimationState
    {
        internal AnimationClip clip;
        WrapMode? _wrapMode;
        internal bool playing;
        public string name { get; internal set; }
        public float time { get; set; }
        public float speed { get; set; } = 1;
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length => clip.length;
        public WrapMode wrapMode { get => _wrapMode ?? clip.wrapMode; set => _wrapMode = value; }

        internal AnimationState Copy() => (AnimationState)MemberwiseClone();
    }

    // Named states that keep time; a Once, Default or Clamp state stops at its end.
    public class Animation : Behaviour
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public void AddClip(AnimationClip clip, string newName) =>
            states.Add(new AnimationState { clip = clip, name = newName });

        public AnimationState this[string name] => states.FirstOrDefault(s => s.name == name);

        public bool isPlaying => states.Any(s => s.playing);

        public bool Play(string name)
        {
            var s = this[name];
            if (s == null)
            {
                Engine.Log($"[animation] no clip \"{name}\" on {this.name}");
                return false;
            }
            foreach (var other in states.Where(o => o != s && o.layer == s.layer)) Halt(other);
            s.playing = true;
            return true;
        }

        /// <summary>
        /// Unity blends into the clip over fadeLength, but this stub ignores fadeLength and
        /// switches at once through Play.
        /// </summary>
        public void CrossFade(string name, float fadeLength) => Play(name);
        public bool IsPlaying(string name) => this[name]?.playing == true;
        public void Stop(string name) { var s = this[name]; if (s != null) Halt(s); }
        public void Stop() { foreach (var s in states) Halt(s); }
        public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0; }
        public void Rewind() { foreach (var s in states) s.time = 0; }
        /// <summary>
        /// Unity synchronizes the playback of the states on the layer; this stub does nothing.
        /// </summary>
        public void SyncLayer(int layer) { }

        static void Halt(AnimationState s) { s.playing = false; s.time = 0; }

        internal void Tick(float dt)
        {
            foreach (var s in states.Where(s => s.playing))
            {
                s.time += dt * s.speed;
                var w = s.wrapMode;
                if ((w == WrapMode.Default || w == WrapMode.Once) && (s.time >= s.length || s.time < 0))
                {
                    if (s.time >= s.length && s.clip.endPosition is Vector3 end) transform.localPosition = end;
                    Halt(s);
                }
            }
        }

        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            base.CopyTo(clone, map);
            ((Animation)clone).states.AddRange(states.Select(s => s.Copy()));
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public void Play() { }
        public void PlayOneShot(AudioClip clip) { }
        internal override void CopyTo(Component clone, Func<object, object> map)
        {
            base.CopyTo(clone, map);
            var a = (AudioSource)clone;
            (a.clip, a.volume) = (clip, volume);
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }
}
