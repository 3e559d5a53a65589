// Stand-ins for the engine's animation components: there are no clips; they record what they are told to play.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1 }

    /// <summary>The states of the clips it was told to play; the one last played runs until stopped or
    /// another is played (with WrapMode.Once it ends at once: clips have no length here).</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        string playing;
        public WrapMode wrapMode;

        public void CrossFade(string animation, float fadeLength)
        {
            if (!states.Exists(s => s.name == animation)) states.Add(new AnimationState { name = animation });
            playing = animation;
        }
        public bool IsPlaying(string name) { return playing == name && wrapMode != WrapMode.Once; }
        public void Stop() { playing = null; }
        public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
    }

    public sealed class AnimationState
    {
        public string name;
        public float speed = 1f;
    }

    /// <summary>Records the parameters it is given; there is no state machine, so no state is current.</summary>
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();
        public float speed = 1f;
        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
    }

    public struct AnimatorStateInfo
    {
        public bool IsName(string name) { return false; }
    }
}
