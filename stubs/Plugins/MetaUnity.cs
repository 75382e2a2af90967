// Stand-in for the MetaUnity ad-SDK bridge (base of AdManager): logs each call; no ad SDK is available here.
using UnityEngine;

public class MetaUnity : MonoBehaviour
{
    public static void invokeMeta(int code, string json) => Debug.Log("MetaUnity.invokeMeta(" + code + ", " + json + "): no ad SDK here");
}
