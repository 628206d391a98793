// Stand-in for the Unity engine's animation and audio: no clips are played; Animator and Animation
// keep the parameters, states and clip names set on them, and time runs through each state or clip
// for its length (1 s unless the host sets one). An AudioSource plays for its clip's length.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string state;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool IsName(string name) { return state == name || state != null && state.EndsWith("." + name); }
        /// <summary>
        /// A tag here matches the state's name, as IsName does, while Unity compares it with the
        /// tag set on the state.
        /// </summary>
        public bool IsTag(string tag) { return IsName(tag); }
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>State lengths in seconds the host may set; 1 s otherwise.</summary>
        public readonly Dictionary<string, float> Lengths = new Dictionary<string, float>();
        public float speed = 1f;
        public string State { get; private set; } = "";
        float stateTime;

        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { State = stateName; stateTime = normalizedTime * Length; }
        /// <summary>
        /// No blend happens here: the state switches at once, where Unity fades over
        /// transitionDuration.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        float Length { get { return Lengths.TryGetValue(State, out float l) ? l : 1f; } }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = State, normalizedTime = stateTime / Length, length = Length };
        }
        void Update() { stateTime += Time.deltaTime * speed; }
    }

    public enum QueueMode { CompleteOthers, PlayNow }

    public class AnimationClip : Object
    {
        public float length = 1f;
    }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f, time;
        public float length { get { return clip.length; } }
        public float normalizedTime { get { return time / clip.length; } set { time = value * clip.length; } }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        readonly Queue<string> queued = new Queue<string>();
        AnimationState current;
        public AnimationClip clip;

        /// <summary>The named clip's state; a clip the host never added gets one of 1 s.</summary>
        public AnimationState this[string name]
        {
            get
            {
                // A name never added gets a new 1 s state in this stub, while Unity's indexer
                // gives null for it.
                if (!states.TryGetValue(name, out AnimationState s))
                    states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                return s;
            }
        }
        public bool isPlaying { get { return current != null; } }
        public bool IsPlaying(string name) { return current != null && current.name == name; }
        public string Playing { get { return current?.name; } }
        public bool Play() { return clip != null && Play(clip.name); }
        /// <summary>
        /// This always gives true, where Unity gives false when no clip has that name.
        /// </summary>
        public bool Play(string name) { queued.Clear(); current = this[name]; current.time = 0; return true; }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public AnimationState PlayQueued(string name, QueueMode mode)
        {
            if (mode == QueueMode.PlayNow || current == null) Play(name); else queued.Enqueue(name);
            return this[name];
        }
        void Update()
        {
            if (current == null) return;
            current.time += Time.deltaTime * current.speed;
            if (current.time < current.length) return;
            current = null;
            if (queued.Count > 0) Play(queued.Dequeue());
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, time;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; time = 0; }
        /// <summary>
        /// The delay is ignored and play starts at once, while Unity first waits that many samples.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        void Update()
        {
            if (!isPlaying) return;
            time += Time.unscaledDeltaTime * System.Math.Abs(pitch);
            if (time >= clip.length) { if (loop) time = 0; else isPlaying = false; }
        }
    }
}
