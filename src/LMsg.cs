using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

// A row of the mailbox (MessagePanel): a life a friend sent. Taking it adds the life and deletes the request.
public class LMsg : MonoBehaviour
{
    public Text NameText;
    private FaceBookMessage msg;

    public void SetMsg(FaceBookMessage _msg)
    {
        msg = _msg;
        NameText.text = msg.from_name;
    }

    // The row's button.
    public void ClickGet()
    {
        Singleton<UserManager>.Instance.addPower(1);
        FB.API(msg.id, HttpMethod.DELETE, result =>
        {
            Debug.Log("DELETE Result:" + result.RawResult);
        });
        Destroy(gameObject);
    }
}
