// Stand-in for the Spine Unity components (Spine.Unity): components that hold a skeleton and drive its AnimationState each frame (the library is not available here).
// The skeleton data asset is absent from the scenes and prefabs: a component reads its skeleton's data from Resources/Spine/<name>,
// name being its object's name (without " (Clone)"/"(Clone)") or else the name of a game script on the object; none means a blank skeleton.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        Spine.AnimationState animState;
        internal Spine.AnimationState State => animState ?? (animState = NewState());

        // Overwriting starts a fresh AnimationState: no track and no subscribed handlers.
        public virtual void Initialize(bool overwrite)
        {
            if (overwrite || animState == null) animState = NewState();
        }

        Spine.AnimationState NewState()
        {
            var names = new System.Collections.Generic.List<string> { gameObject.name.Replace("(Clone)", "").Trim() };
            foreach (var c in GetComponents<MonoBehaviour>())
                if (c.GetType().Assembly != typeof(SkeletonRenderer).Assembly) names.Add(c.GetType().Name);
            foreach (string name in names)
            {
                var data = Resources.Load<TextAsset>("Spine/" + name);
                if (data != null) return new Spine.AnimationState(data.text);
            }
            return new Spine.AnimationState();
        }

        protected virtual void Update()
        {
            animState?.Update(Time.deltaTime);
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public Spine.AnimationState state => State;
        // Setting it plays that animation on track 0, once (the scene's loop setting is absent).
        public string AnimationName { get => State.CurrentName(0); set => State.SetAnimation(0, value, false); }
    }

    public class SkeletonGraphic : SkeletonRenderer
    {
        Skeleton skeleton;
        public Spine.AnimationState AnimationState => State;
        public Skeleton Skeleton => skeleton ?? (skeleton = new Skeleton());
    }

    public class SkeletonUtility : MonoBehaviour { }
}
