using UnityEngine;
using UnityEngine.UI;

// A row of the mailbox (MessagePanel): a life a friend sent, shown by the sender's name.
public class LMsg : MonoBehaviour
{
    public Text NameText;

    public void SetMsg(FaceBookMessage _msg)
    {
        NameText.text = _msg.from_name;
    }
}
