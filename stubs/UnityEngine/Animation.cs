// Stand-in for UnityEngine.Animation, AnimationClip, AnimationState and AnimationCurve: timing data only; and
// for the animation events of a prefab's clips.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        // Blank clips (no art) last 0 seconds.
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        internal double startTime = double.NaN;

        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float weight { get; set; }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip == null ? 0f : clip.length; } }

        internal bool Playing
        {
            get
            {
                if (double.IsNaN(startTime)) return false;
                if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever) return true;
                // Speed 0 counts as 1 here, so a clip at speed 0 still ends after its length,
                // whereas Unity holds it playing. For example, length 2 at speed -0.5 ends 4
                // seconds after Play.
                float s = speed == 0f ? 1f : System.Math.Abs(speed);
                return Time.timeExact < startTime + length / s - 1e-6;
            }
        }
    }

    // Play marks the clip as playing for its length (by Time); nothing is drawn.
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        AnimationClip defaultClip;
        // The added clips by name: a copy (Instantiate) has the same clips, with its own play state.
        List<string> clipNames = new List<string>();
        List<AnimationClip> clips = new List<AnimationClip>();

        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        public AnimationClip clip
        {
            // With no clip set, this returns a new blank clip named "" where Unity returns null.
            // Play() then plays that empty name.
            get { return defaultClip ?? (defaultClip = new AnimationClip { name = "" }); }
            set { defaultClip = value; }
        }

        public AnimationState this[string name]
        {
            get { return State(name); }
        }

        AnimationState State(string name)
        {
            foreach (AnimationState s in states)
                if (s.name == name) return s;
            int added = clipNames.IndexOf(name);
            // An unknown name still gets a new state with a blank clip of length 0. Unity's
            // indexer returns null for a clip that was never added.
            AnimationClip c = added >= 0 ? clips[added] : defaultClip != null && defaultClip.name == name ? defaultClip : new AnimationClip { name = name };
            AnimationState state = new AnimationState { name = name, clip = c, wrapMode = c.wrapMode };
            states.Add(state);
            return state;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            int added = clipNames.IndexOf(newName);
            if (added >= 0) clips[added] = clip;
            else
            {
                clipNames.Add(newName);
                clips.Add(clip);
            }
            AnimationState s = State(newName);
            s.clip = clip;
        }

        public AnimationClip GetClip(string name)
        {
            return State(name).clip;
        }

        public int GetClipCount()
        {
            // This counts states, so each new name passed to the indexer, GetClip or IsPlaying
            // adds one. Unity counts the clips that were added.
            return states.Count;
        }

        public bool isPlaying
        {
            get { return states.Exists(s => s.Playing); }
        }

        public bool IsPlaying(string name)
        {
            return State(name).Playing;
        }

        public bool Play()
        {
            return Play(clip.name);
        }

        public bool Play(PlayMode mode)
        {
            return Play();
        }

        public bool Play(string animation)
        {
            foreach (AnimationState s in states) s.startTime = double.NaN;
            AnimationState st = State(animation);
            st.startTime = Time.timeExact;
            st.time = 0f;
            st.normalizedTime = 0f;
            // Always true here, even for a name with no clip, where Unity returns false.
            return true;
        }

        public bool Play(string animation, PlayMode mode)
        {
            return Play(animation);
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void Blend(string animation)
        {
            AnimationState st = State(animation);
            st.startTime = Time.timeExact;
        }

        public void Blend(string animation, float targetWeight)
        {
            Blend(animation);
        }

        public void Stop()
        {
            foreach (AnimationState s in states) s.startTime = double.NaN;
        }

        public void Stop(string name)
        {
            State(name).startTime = double.NaN;
        }

        public void Rewind()
        {
            // Only time is reset and startTime stays, so Rewind does not restart the play window
            // the way Unity's rewind does.
            foreach (AnimationState s in states) s.time = 0f;
        }

        public void Sample() { }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    // Evaluates between keys with Hermite curves, like Unity.
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }

        public int length { get { return keys.Length; } }

        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            if (time >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
            int i = 1;
            while (keys[i].time < time) i++;
            Keyframe a = keys[i - 1], b = keys[i];
            float dt = b.time - a.time;
            float t = (time - a.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * dt * a.outTangent + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }
    }

    // The animation events of a prefab's clips (the art is missing): a copy in the scene calls one a frame, in
    // order, on the scripts of its object and of the objects above it (where the window's script listens).
    internal class AnimationEvents : MonoBehaviour
    {
        internal string[] events;
        int next;

        void Update()
        {
            if (next < events.Length) SendMessageUpwards(events[next++], null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        /// <summary>
        /// These Animator calls store nothing and drive no state here, where Unity's state machine
        /// would change.
        /// </summary>
        public void Play(string stateName) { }
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
        public void SetInteger(string name, int value) { }
        public void SetFloat(string name, float value) { }
    }
}
