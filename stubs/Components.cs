// Stand-in for the Unity engine's built-in components and assets (namespace UnityEngine): camera, 2D
// colliders and the overlap query, sound, animator, particles, sprites, textures, rigidbody and WWW.
// Nothing is drawn or heard: each keeps the values set on it. Only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary>An orthographic camera; the one tagged MainCamera is Camera.main.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in World.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset;
        public abstract Bounds bounds { get; }
        internal abstract bool Overlaps(Vector2 point, float radius);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        float WorldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); }
        }
        Vector3 Center
        {
            get { Vector3 s = transform.lossyScale, p = transform.position; return new Vector3(p.x + offset.x * s.x, p.y + offset.y * s.y, p.z); }
        }
        public override Bounds bounds { get { float r = WorldRadius; return new Bounds(Center, new Vector3(2 * r, 2 * r, 0)); } }
        internal override bool Overlaps(Vector2 point, float r) { return Vector2.Distance(point, Center) <= WorldRadius + r; }
    }

    public static class Physics2D
    {
        /// <summary>The first active, enabled collider that the circle touches, or null.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius)
        {
            foreach (Behaviour b in World.behaviours.ToArray())
                if (b is Collider2D c && c.onEnabled && c.Overlaps(point, radius)) return c;
            return null;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A silent clip whose length is lengthSamples / frequency seconds.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        [NonSerialized] public AudioClip lastPlayed;
        public void Play() { lastPlayed = clip; }
        public void PlayOneShot(AudioClip oneShot) { lastPlayed = oneShot; }
    }

    /// <summary>Records the state it is told to play. A clip that the scene supplies in clips runs as a
    /// coroutine on the animator, which is how a scene's animation shows or hides its objects.</summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        public Dictionary<string, Func<IEnumerator>> clips = new Dictionary<string, Func<IEnumerator>>();
        [NonSerialized] public string state;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            if (enabled && gameObject.activeInHierarchy && clips.TryGetValue(stateName, out Func<IEnumerator> clip))
                World.StartRoutine(this, clip());
        }
    }

    public class ParticleSystem : Component
    {
        [NonSerialized] public int emitted;
        public void Emit(int count) { emitted += count; }
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public void AddForce(Vector2 force, ForceMode2D mode) { velocity += force; }
    }

    /// <summary>Fetches the address for real; yield on it to wait for the answer.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly System.Threading.Tasks.Task<string> request;

        public WWW(string url) { request = client.GetStringAsync(url); }

        public bool isDone { get { return request.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string text { get { return request.IsCompletedSuccessfully ? request.Result : string.Empty; } }
        public string error
        {
            get { return !request.IsCompleted ? null : request.IsCompletedSuccessfully ? null : request.Exception?.GetBaseException().Message ?? "cancelled"; }
        }
    }
}
