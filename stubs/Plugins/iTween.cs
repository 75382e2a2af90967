// Stand-in for the iTween plug-in: MoveTo moves a GameObject over frames, then sends its oncomplete message (the plug-in is not available here).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from, to;
    bool isLocal, begun;
    float delay, time, speed, elapsed;
    string onComplete;

    // Keys used: position, speed (units a second) or time, delay, islocal, oncomplete; easetype is always linear here.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var h = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
        foreach (var old in target.GetComponents<iTween>()) { old.enabled = false; Destroy(old); }
        var tw = target.AddComponent<iTween>();
        tw.to = (Vector3)h["position"];
        tw.isLocal = h["islocal"] is bool b && b;
        tw.delay = h["delay"] != null ? Convert.ToSingle(h["delay"]) : 0f;
        tw.time = h["time"] != null ? Convert.ToSingle(h["time"]) : 1f;
        tw.speed = h["speed"] != null ? Convert.ToSingle(h["speed"]) : 0f;
        tw.onComplete = h["oncomplete"] as string;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun)
        {
            begun = true;
            from = isLocal ? transform.localPosition : transform.position;
            if (speed > 0f) time = Vector3.Distance(from, to) / speed;
        }
        float p = time > 0f ? Math.Min(1f, (elapsed - delay) / time) : 1f;
        var v = Vector3.LerpUnclamped(from, to, p);
        if (isLocal) transform.localPosition = v; else transform.position = v;
        if (p < 1f) return;
        Destroy(this);
        if (!string.IsNullOrEmpty(onComplete)) gameObject.SendMessage(onComplete, null, SendMessageOptions.DontRequireReceiver);
    }
}
