// Stand-in for the BlurBehind camera image effect: holds its radius; nothing is drawn here.
using UnityEngine;

public class BlurBehind : MonoBehaviour
{
    public float radius;
}
