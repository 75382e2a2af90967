// Stand-in for the Spine runtime (spine-csharp): AnimationState plays each track for a nominal second, with the old delegate-style events (the library is not available here).
using System.Collections.Generic;

namespace Spine
{
    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; }
    }

    public class Event
    {
        public Event(EventData data) { Data = data; }
        public EventData Data { get; }
    }

    public class Skeleton
    {
        string skin;
        public void SetSkin(string skinName) { skin = skinName; }
    }

    public class AnimationState
    {
        public delegate void StartEndDelegate(AnimationState state, int trackIndex);
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);
        public delegate void EventDelegate(AnimationState state, int trackIndex, Spine.Event e);

        public event StartEndDelegate End;
        public event CompleteDelegate Complete;
        // A blank skeleton has no custom events, so this is never raised.
        public event EventDelegate Event;

        // Animation data is absent, so every animation lasts this long.
        public const float NominalDuration = 1f;

        class Entry { public string name; public bool loop, ended; public float time; public int loops; }
        readonly Dictionary<int, Entry> tracks = new Dictionary<int, Entry>();
        bool inEnd;
        // Replaces the track's animation; the replaced one ends (unless an End handler is already running,
        // so a handler that sets two animations in a row cannot recurse forever).
        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            if (tracks.TryGetValue(trackIndex, out var old) && !old.ended) RaiseEnd(old, trackIndex);
            tracks[trackIndex] = new Entry { name = animationName, loop = loop };
        }

        internal string CurrentName(int trackIndex) => tracks.TryGetValue(trackIndex, out var e) ? e.name : null;

        void RaiseEnd(Entry e, int trackIndex)
        {
            e.ended = true;
            if (inEnd) return;
            inEnd = true;
            try { End?.Invoke(this, trackIndex); }
            finally { inEnd = false; }
        }

        // Complete at the end of each loop; a non-looping animation then ends and holds its last frame.
        internal void Update(float deltaTime)
        {
            foreach (int i in new List<int>(tracks.Keys))
            {
                if (!tracks.TryGetValue(i, out var e) || e.ended) continue;
                e.time += deltaTime;
                while (!e.ended && tracks[i] == e && e.time >= NominalDuration * (e.loops + 1))
                {
                    e.loops++;
                    Complete?.Invoke(this, i, e.loops);
                    if (!e.loop && !e.ended) RaiseEnd(e, i);
                }
            }
        }
    }
}
