// Stand-in for the Spine runtime (spine-csharp): AnimationState plays each track for a nominal second and raises the custom events
// the skeleton's data lists for the animation, with the old delegate-style events (the library is not available here).
using System.Collections.Generic;
using System.Text.Json;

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
        // Raised for the events that the skeleton's data lists in the playing animation (a blank skeleton has none).
        public event EventDelegate Event;

        // The animations' timing is absent, so every animation lasts this long.
        public const float NominalDuration = 1f;

        class Entry { public string name; public bool loop, ended; public float time; public int loops, next; }
        readonly Dictionary<int, Entry> tracks = new Dictionary<int, Entry>();
        // Animation name -> its events (time in seconds, event name), in time order.
        readonly Dictionary<string, List<(float time, string name)>> events = new Dictionary<string, List<(float, string)>>();
        bool inEnd;

        public AnimationState() { }

        // skeletonJson: the skeleton's data in Spine's JSON export form; only "animations" -> name -> "events" [{time, name}] is read.
        public AnimationState(string skeletonJson)
        {
            if (skeletonJson == null) return;
            using (var doc = JsonDocument.Parse(skeletonJson))
            {
                if (!doc.RootElement.TryGetProperty("animations", out var anims)) return;
                foreach (var anim in anims.EnumerateObject())
                {
                    var list = new List<(float, string)>();
                    if (anim.Value.TryGetProperty("events", out var evs))
                        foreach (var ev in evs.EnumerateArray())
                            list.Add((ev.TryGetProperty("time", out var t) ? t.GetSingle() : 0f, ev.GetProperty("name").GetString()));
                    list.Sort((a, b) => a.Item1.CompareTo(b.Item1));
                    events[anim.Name] = list;
                }
            }
        }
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

        // The animation's events at their times, then Complete at the end of each loop; a non-looping animation then ends
        // and holds its last frame.
        internal void Update(float deltaTime)
        {
            foreach (int i in new List<int>(tracks.Keys))
            {
                if (!tracks.TryGetValue(i, out var e) || e.ended) continue;
                e.time += deltaTime;
                events.TryGetValue(e.name ?? "", out var evs);
                while (!e.ended && tracks[i] == e)
                {
                    float loopStart = NominalDuration * e.loops;
                    while (evs != null && e.next < evs.Count && loopStart + evs[e.next].time <= e.time && !e.ended && tracks[i] == e)
                    {
                        string name = evs[e.next++].name;
                        Event?.Invoke(this, i, new Event(new EventData(name)));
                    }
                    if (e.ended || tracks[i] != e || e.time < loopStart + NominalDuration) break;
                    e.loops++;
                    e.next = 0;
                    Complete?.Invoke(this, i, e.loops);
                    if (!e.loop && !e.ended) RaiseEnd(e, i);
                }
            }
        }
    }
}
