using UnityEngine;

// The in-game log console that GameControllerStart holds a reference to; nothing in the game calls it.
public class Console : MonoBehaviour
{
}
