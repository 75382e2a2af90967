using UnityEngine;

// The older mailbox screen; MessagePanel keeps a reference to it (MessagePanel.action).
public class MessageUI : MonoBehaviour
{
}
