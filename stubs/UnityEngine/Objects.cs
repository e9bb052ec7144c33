// Stand-in for the game engine, not the engine: the scene's objects and components, with only the
// members that the game's behaviours call and what a host needs to build a scene. Player.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name;

        /// <summary>False for null or a destroyed object, as the engine has it.</summary>
        public static implicit operator bool(Object exists) => exists is not null && !exists.destroyed;

        /// <summary>Puts a copy of a GameObject and its components into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var part in source.components.Skip(1))
                copy.Join(part.Copy());
            Player.Say("spawn", $"{copy.name} at {position}");
            return copy;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Removes obj at the end of the first frame after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t) => Player.Doom(obj, t);

        /// <summary>The components of that type on the scene's active objects, in an array of that type.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Player.scene.Where(o => o.active).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
            var result = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return result;
        }

        internal virtual void Remove() => destroyed = true;
    }

    public sealed class GameObject : Object
    {
        static int count;
        internal readonly int id = ++count;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        /// <summary>A new object with a Transform, in the current scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Join(new Transform());
            Player.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public Animation animation => Get<Animation>();

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Player.Say("active", $"{name} {value}");
        }

        public Component AddComponent(Type componentType) => Join((Component)Activator.CreateInstance(componentType));

        internal Component Join(Component part)
        {
            part.owner = this;
            components.Add(part);
            if (part is MonoBehaviour behaviour) Player.Join(behaviour);
            return part;
        }

        internal T Get<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal override void Remove()
        {
            if (destroyed) return;
            base.Remove();
            components.ForEach(part => part.Remove());
            Player.scene.Remove(this);
            Player.Say("destroy", $"{name} at {Time.time:F2} s");
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;

        public Transform transform => owner.transform;

        public Rigidbody rigidbody => owner.Get<Rigidbody>();

        public AudioSource audio => owner.Get<AudioSource>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Behaviour : Component
    {
        bool on = true;

        /// <summary>A disabled behaviour gets no Start, Update or OnGUI.</summary>
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                Player.Say("enabled", $"{GetType().Name} on {gameObject.name} {value}");
            }
        }
    }

    /// <summary>The engine finds Awake, Start, Update, OnGUI and OnCollisionEnter by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Player.Later(this, time, () => Player.Send(this, methodName));

        /// <summary>Runs the routine up to its first yield now, and on from there once that has passed.</summary>
        public void StartCoroutine(IEnumerator routine) => Player.Step(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
