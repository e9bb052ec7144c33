// Stand-in for the game engine's physics, sound, animation and device, not the engine: no physics
// engine, no audio, no animation, no device. Each call the game makes is done plainly or printed.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>No gravity; every frame the object moves by velocity × deltaTime.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        /// <summary>One fixed step of 0.02 s of the force.</summary>
        public void AddForce(Vector3 force) => velocity += force * (0.02f / mass);
    }

    /// <summary>A sphere of radius about the object's position.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }

        public Collider collider { get; internal set; }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float minDistance = 1f;

        public void Play() => Player.Say("sound", $"{clip?.name} at {transform.position} volume {volume} min distance {minDistance}");

        public void PlayOneShot(AudioClip clip, float volumeScale) => Player.Say("sound", $"{clip?.name} one-shot on {gameObject.name} at scale {volumeScale}");
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public void Play(string animation) =>
            Player.Say("animation", $"{gameObject.name} plays {animation} at speed {this[animation].speed} on layer {this[animation].layer}");
    }

    public class AnimationState
    {
        public float speed = 1f;
        public int layer;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow = -1,
        Large = 0,
        InversedLarge = 1,
        Small = 2,
        InversedSmall = 3
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Player.Say("indicator", $"style {style}");

        public static void StartActivityIndicator() => Player.Say("indicator", $"started");
    }
}
