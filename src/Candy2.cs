/*
 * An empty MonoBehaviour whose Start does nothing.
 */
using UnityEngine;

public class Candy2 : MonoBehaviour {
    public Candy2() { }
    void Start() {
    }
}
