using UnityEngine;
using UnityEngine.UI;

// The toast that GameController.ShowToast instantiates: shows its text, then goes away.
public class ShortMessage : MonoBehaviour
{
    public Text text;

    public void SetText(string message)
    {
        text.text = message;
        Destroy(gameObject, 2f);
    }
}
