// Stands in for the Unity engine (UnityEngine): Behaviour and MonoBehaviour, with coroutines and
// repeating invokes run by the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal override void CopyTo(Component clone, Func<object, object> map) => ((Behaviour)clone)._enabled = _enabled;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<Coroutine> invokes = new List<Coroutine>();

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) => Engine.Log(message?.ToString());

        // Runs the routine at once up to its first yield, then from the frame loop.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Engine.Error($"Coroutine couldn't be started because the game object '{name}' is inactive!");
                return null;
            }
            var c = new Coroutine { routine = routine, frame = Engine.frameCount };
            coroutines.Add(c);
            Engine.Advance(this, c);
            return c;
        }

        // Only coroutines started by name can be stopped by name; this game starts none that way.
        public void StopCoroutine(string methodName) => coroutines.RemoveAll(c => c.methodName == methodName);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add(new Coroutine { methodName = methodName, resumeAt = Time.time + time, repeatRate = repeatRate });

        public void CancelInvoke() => invokes.Clear();
    }

    // A running coroutine or a repeating invoke.
    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal string methodName;
        internal float resumeAt, repeatRate;
        internal int frame;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
