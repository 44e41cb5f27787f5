// Stand-in for Unity's legacy UnityEngine.Animation: plays clips by name on layers, advancing their time each frame
// and sending the clips' events as messages; no pose is computed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> m_states;
        private readonly List<AnimationState> m_queued = new List<AnimationState>();

        // The clips of the component besides the default one (filled by the asset loader).
        internal AnimationClip[] m_animations = new AnimationClip[0];

        public AnimationClip clip;
        public bool playAutomatically = true;
        public AnimationCullingType cullingType;

        public AnimationState this[string name]
        {
            get { return Find(name); }
        }

        public bool isPlaying
        {
            get { return States.Any(s => s.enabled); }
        }

        public bool IsPlaying(string name)
        {
            return States.Any(s => s.enabled && NameOf(s) == name);
        }

        public bool Play(string animation)
        {
            AnimationState state = Find(animation);
            if (state == null)
                return false;
            StopLayer(state.layer, state);
            Begin(state);
            return true;
        }

        // The fade is not modelled: the others on the layer stop at once.
        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public AnimationState CrossFadeQueued(string animation)
        {
            return CrossFadeQueued(animation, 0.3f, QueueMode.CompleteOthers);
        }

        // Plays a copy of the state: at once (PlayNow) or once nothing else plays on its layer (CompleteOthers).
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            AnimationState source = Find(animation);
            if (source == null)
                return null;
            AnimationState copy = source.CloneForQueue();
            States.Add(copy);
            if (queue == QueueMode.PlayNow)
            {
                StopLayer(copy.layer, copy);
                Begin(copy);
            }
            else
            {
                m_queued.Add(copy);
                StartQueued();
            }
            return copy;
        }

        public void Stop()
        {
            foreach (AnimationState s in States.ToArray())
                StopState(s);
            m_queued.Clear();
        }

        public void Stop(string name)
        {
            foreach (AnimationState s in States.ToArray())
            {
                if (NameOf(s) == name)
                    StopState(s);
            }
            m_queued.RemoveAll(s => NameOf(s) == name);
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null)
                return;
            AnimationState old = Find(newName);
            if (old != null)
                States.Remove(old);
            States.Add(new AnimationState(clip, newName));
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = Find(name);
            return state != null ? state.clip : null;
        }

        public IEnumerator GetEnumerator()
        {
            return States.ToArray().GetEnumerator();
        }

        private List<AnimationState> States
        {
            get
            {
                if (m_states == null)
                {
                    m_states = new List<AnimationState>();
                    if (clip != null)
                        m_states.Add(new AnimationState(clip, clip.name));
                    foreach (AnimationClip c in m_animations ?? new AnimationClip[0])
                    {
                        if (c != null && !m_states.Any(s => s.name == c.name))
                            m_states.Add(new AnimationState(c, c.name));
                    }
                }
                return m_states;
            }
        }

        private AnimationState Find(string name)
        {
            foreach (AnimationState s in States)
            {
                if (s.name == name)
                    return s;
            }
            return null;
        }

        // A queued copy answers to the name of the state it was copied from.
        private static string NameOf(AnimationState s)
        {
            return s.m_queuedFrom != null ? s.m_queuedFrom.name : s.name;
        }

        private void Begin(AnimationState s)
        {
            if (!s.enabled)
                s.time = 0f;
            s.enabled = true;
            s.weight = 1f;
        }

        private void StopState(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
            if (s.m_queuedFrom != null)
                States.Remove(s);
        }

        private void StopLayer(int layer, AnimationState except)
        {
            foreach (AnimationState s in States.ToArray())
            {
                if (s != except && s.layer == layer && s.enabled)
                    StopState(s);
            }
        }

        private void StartQueued()
        {
            foreach (AnimationState q in m_queued.ToArray())
            {
                if (!States.Any(s => s.enabled && s != q && s.layer == q.layer))
                {
                    m_queued.Remove(q);
                    q.enabled = true;
                    q.weight = 1f;
                }
            }
        }

        private void Start()
        {
            if (playAutomatically && clip != null)
                Play(clip.name);
        }

        private void Update()
        {
            StartQueued();
            float dt = Time.deltaTime;
            foreach (AnimationState s in States.ToArray())
            {
                if (s.enabled && States.Contains(s))
                    Advance(s, dt);
            }
            StartQueued();
        }

        private void Advance(AnimationState s, float dt)
        {
            float from = s.time;
            float to = from + dt * s.speed;
            float length = s.length;
            // Only Loop wraps here: PingPong, Once and Default all stop at the clip's end, and
            // ClampForever holds there. Unity's PingPong instead plays back and forth without
            // ending.
            bool loop = s.wrapMode == WrapMode.Loop;
            bool ended = !loop && to >= length;
            float reached = ended ? length : to;
            s.time = reached;
            if (length > 0f)
                FireEvents(s, from, to, loop, ended);
            if (ended && s.wrapMode != WrapMode.ClampForever && s.enabled && s.time == reached && States.Contains(s))
                StopState(s);
        }

        private void FireEvents(AnimationState s, float from, float to, bool loop, bool ended)
        {
            AnimationEvent[] events = s.clip.events;
            if (events == null || events.Length == 0 || to <= from)
                return;
            AnimationEvent[] sorted = events.Where(e => e != null).OrderBy(e => e.time).ToArray();
            float length = s.length;
            if (!loop)
            {
                foreach (AnimationEvent e in sorted)
                {
                    if (e.time >= from && (e.time < to || (ended && e.time <= length)))
                        Fire(e);
                }
                return;
            }
            int firstLap = (int)Math.Floor(from / length);
            int lastLap = Math.Min((int)Math.Floor(to / length), firstLap + 100);
            for (int lap = firstLap; lap <= lastLap; lap++)
            {
                foreach (AnimationEvent e in sorted)
                {
                    float t = lap * length + e.time;
                    if (t >= from && t < to)
                        Fire(e);
                }
            }
        }

        private void Fire(AnimationEvent e)
        {
            if (string.IsNullOrEmpty(e.functionName) || gameObject == null)
                return;
            // An event whose function no behaviour has is dropped silently here, while Unity logs
            // an error that the event has no receiver.
            gameObject.SendMessage(e.functionName, EventArgument(e), SendMessageOptions.DontRequireReceiver);
        }

        // Unity picks the event's parameter by the receiving function's parameter type.
        private object EventArgument(AnimationEvent e)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            {
                MethodInfo m = Messages.FindMethod(mb.GetType(), e.functionName, 1);
                if (m == null)
                    continue;
                Type p = m.GetParameters()[0].ParameterType;
                if (p == typeof(string))
                    return e.stringParameter;
                if (p == typeof(float))
                    return e.floatParameter;
                if (p == typeof(int))
                    return e.intParameter;
                if (p == typeof(AnimationEvent))
                    return e;
                if (typeof(Object).IsAssignableFrom(p))
                    return e.objectReferenceParameter;
            }
            return null;
        }
    }
}
