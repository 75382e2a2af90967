/*
 * A Unity component holding a private 2D position, with one empty public method.
 */
using UnityEngine;

public class FingerController : MonoBehaviour {
    private Vector2 downPos;

    public void candy2() {
        
    }
}
