// Stand-in for the game engine's player loop, not the engine: the host's hand on the stand-in. It
// holds the levels by build index and the scene, runs frames with the input a host gives, and
// prints what a person would see or hear, one line an event led by a bracketed word.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Player
    {
        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        static readonly List<(double due, int frame, MonoBehaviour owner, Action run)> timers = new List<(double, int, MonoBehaviour, Action)>();
        static readonly List<(double due, Object target)> doomed = new List<(double, Object)>();
        static readonly HashSet<(int, int)> touching = new HashSet<(int, int)>();
        internal static int? pendingLevel;
        internal static double now;
        static int frames;

        /// <summary>What OnGUI drew in the last frame, in drawing order.</summary>
        public static readonly List<Drawn> Drawings = new List<Drawn>();

        public static IReadOnlyList<GameObject> Objects => scene;

        public static bool QuitCalled { get; internal set; }

        public static void RegisterLevel(int index, Action build) => levels[index] = build;

        /// <summary>Clears the scene and builds the level registered under index, to be played afresh.</summary>
        public static void LoadLevel(int index)
        {
            QuitCalled = false;
            scene.ForEach(o => { o.destroyed = true; o.components.ForEach(part => part.destroyed = true); });
            scene.Clear();
            fresh.Clear();
            timers.Clear();
            doomed.Clear();
            touching.Clear();
            pendingLevel = null;
            Application.loadedLevel = index;
            levels[index]();
            Say("level", $"{index} loaded");
        }

        /// <summary>
        /// Runs one frame: a key pressed, or the mouse pressed or released at a GUI point, in it.
        /// </summary>
        public static void Frame(KeyCode? key = null, Vector3? press = null, Vector3? release = null)
        {
            Input.key = key;
            Input.mouseDown = press.HasValue;
            GUI.pressedAt = press;
            GUI.releasedAt = release;
            Drawings.Clear();
            var born = fresh.Where(b => b.gameObject.active).ToList();
            foreach (var b in born.Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (var b in born.Where(b => b.enabled))
            {
                fresh.Remove(b);
                b.started = true;
                Send(b, "Start");
            }
            Running().ForEach(b => Send(b, "Update"));
            bool Due(double due) => due <= now + 1e-6;
            var ready = timers.Where(t => Due(t.due) && t.frame < frames).ToList();
            timers.RemoveAll(t => ready.Contains(t));
            ready.Where(t => !t.owner.destroyed).ToList().ForEach(t => t.run());
            Move();
            Running().ForEach(b => Send(b, "OnGUI"));
            var gone = doomed.Where(d => Due(d.due)).ToList();
            doomed.RemoveAll(d => Due(d.due));
            gone.ForEach(d => d.target.Remove());
            if (pendingLevel is int level) LoadLevel(level);
            if (release.HasValue) GUI.pressedOn = null;
            now += Time.deltaTime;
            frames++;
        }

        /// <summary>Ends the run: PlayerPrefs are saved.</summary>
        public static void Stop() => PlayerPrefs.Save();

        static List<MonoBehaviour> Running() =>
            scene.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.started && b.enabled).ToList();

        /// <summary>Moves each rigidbody by its velocity, then reports the contacts that begin.</summary>
        static void Move()
        {
            var bodies = scene.Where(o => o.active && o.Get<Rigidbody>() != null).ToList();
            bodies.ForEach(o => o.transform.position += o.Get<Rigidbody>().velocity * Time.deltaTime);
            foreach (var body in bodies.Where(o => o.Get<Collider>() != null))
                foreach (var other in scene.Where(o => o != body && o.Get<Collider>() != null).ToList())
                {
                    if (!body.active || !other.active) continue;
                    var pair = body.id < other.id ? (body.id, other.id) : (other.id, body.id);
                    var reach = body.Get<Collider>().radius + other.Get<Collider>().radius;
                    if (Vector3.Distance(body.transform.position, other.transform.position) >= reach)
                        touching.Remove(pair);
                    else if (touching.Add(pair))
                    {
                        Touch(body, other);
                        Touch(other, body);
                    }
                }
        }

        static void Touch(GameObject self, GameObject other)
        {
            var contact = new Collision { gameObject = other, collider = other.Get<Collider>() };
            self.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnCollisionEnter", contact));
        }

        internal static void Join(MonoBehaviour behaviour)
        {
            behaviour.awoken = behaviour.started = false;
            fresh.Add(behaviour);
        }

        /// <summary>Calls the behaviour's method of that name, if it has one, as the engine does.</summary>
        internal static void Send(MonoBehaviour behaviour, string method, params object[] args)
        {
            if (behaviour.destroyed || !behaviour.gameObject.active) return;
            var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                found?.Invoke(behaviour, found.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Throw(e.InnerException);
            }
        }

        internal static void Later(MonoBehaviour owner, float seconds, Action run) => timers.Add((now + seconds, frames, owner, run));

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Later(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0f, () => Step(owner, routine));
        }

        internal static void Doom(Object target, float seconds) => doomed.Add((now + seconds, target));

        internal static void Draw(string call, Rect rect, string what) => Drawings.Add(new Drawn(call, rect, what));

        internal static void Say(string word, FormattableString text) => Console.WriteLine("[" + word + "] " + FormattableString.Invariant(text));
    }

    /// <summary>One call of OnGUI's drawing: the call, its rect, and the texture's or the style's name.</summary>
    public record Drawn(string Call, Rect Rect, string What)
    {
        public override string ToString() => $"{Call} {What} {Rect}";
    }
}
