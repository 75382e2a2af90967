using UnityEngine;

// The Facebook share icon of the win screen (WinPanelDetail).
public class FaceBookLevelIcon : MonoBehaviour
{
}
