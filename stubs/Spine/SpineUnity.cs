// Stand-in for the Spine Unity components (Spine.Unity): components that hold a skeleton and drive its AnimationState each frame (the library is not available here).
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        Spine.AnimationState animState;
        internal Spine.AnimationState State => animState ?? (animState = new Spine.AnimationState());

        // Overwriting starts a fresh AnimationState: no track and no subscribed handlers.
        public virtual void Initialize(bool overwrite)
        {
            if (overwrite || animState == null) animState = new Spine.AnimationState();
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
