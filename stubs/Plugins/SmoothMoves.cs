// Stand-in for SmoothMoves (2D bone animation): clips keep their state, run for their length in player time and call the registered user-trigger delegates midway.
using System;
using UnityEngine;

namespace SmoothMoves
{
    public delegate void UserTriggerDelegate(UserTriggerEvent triggerEvent);

    public class UserTriggerEvent
    {
        public string animationName;
        public string tag;
    }

    public class AnimationStateSM
    {
        public string name { get; set; }
        public float speed { get; set; } = 1f;
        // Seconds at speed 1, and the user-trigger tags the clip raises halfway through.
        public float length = 1f;
        public string[] triggerTags;
    }

    // Drawn through its MeshRenderer, as in SmoothMoves (code sets its sorting through .renderer).
    [RequireComponent(typeof(MeshRenderer))]
    public class BoneAnimation : MonoBehaviour
    {
        // Which tags a clip raises when its state is first made: attack and skill clips raise "hit".
        static string[] TriggerTags(string clip) =>
            clip != null && (clip == "bigattack" || clip.StartsWith("skill") || clip.StartsWith("attack")) ? new[] { "hit" } : new string[0];

        public AnimationStateSM[] mAnimationStates = new AnimationStateSM[0];
        public Color mMeshColor = Color.white;
        public Material[] mMaterials = new Material[1];
        public bool updateColors;

        UserTriggerDelegate userTriggers;
        AnimationStateSM current;
        float time;
        bool triggered;

        public bool isPlaying => current != null;

        public AnimationStateSM this[int index] => index >= 0 && index < mAnimationStates.Length ? mAnimationStates[index] : null;

        // The named clip's state (made on first use).
        public AnimationStateSM this[string clipName]
        {
            get
            {
                var s = Array.Find(mAnimationStates, x => x != null && x.name == clipName);
                if (s != null) return s;
                s = new AnimationStateSM { name = clipName, triggerTags = TriggerTags(clipName) };
                Array.Resize(ref mAnimationStates, mAnimationStates.Length + 1);
                return mAnimationStates[mAnimationStates.Length - 1] = s;
            }
        }

        public string GetAnimationClipName(int index) => this[index]?.name;

        public bool Play() => Play(mAnimationStates.Length > 0 && mAnimationStates[0] != null ? mAnimationStates[0].name : "default");

        public bool Play(string clipName)
        {
            current = this[clipName];
            time = 0f;
            triggered = false;
            return true;
        }

        public void Stop() => current = null;

        public void RegisterUserTriggerDelegate(UserTriggerDelegate d) => userTriggers += d;

        public void SetMeshColor(Color c) => mMeshColor = c;

        public void SwapMaterial(Material from, Material to)
        {
            int i = Array.IndexOf(mMaterials, from);
            if (i >= 0) mMaterials[i] = to;
        }

        public Transform GetBoneTransform(string boneName)
        {
            foreach (var t in GetComponentsInChildren<Transform>(true))
                if (t.name == boneName) return t;
            return null;
        }

        void Update()
        {
            var s = current;
            if (s == null) return;
            time += Time.deltaTime * s.speed;
            if (!triggered && time >= s.length / 2f)
            {
                triggered = true;
                foreach (var tag in s.triggerTags ?? new string[0])
                {
                    userTriggers?.Invoke(new UserTriggerEvent { animationName = s.name, tag = tag });
                    if (current != s) return;
                }
            }
            if (time >= s.length && current == s) current = null;
        }
    }
}
