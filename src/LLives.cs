using UnityEngine;

// A friend row of the invite and lives lists: the friend's id and whether the row is ticked (rows start ticked).
public class LLives : MonoBehaviour
{
    public GameObject SelectImg;
    private string friendID;
    private bool bSelect = true;

    public bool getSelect()
    {
        return bSelect;
    }

    public string getFriendID()
    {
        return friendID;
    }

    public void OnSelect()
    {
        bSelect = true;
        SelectImg.SetActive(true);
    }

    public void OffSelect()
    {
        bSelect = false;
        SelectImg.SetActive(false);
    }

    public void SetFaceBookID(string id)
    {
        friendID = id;
    }

    // InvitePanel gives the row its friend id here, for the friend's picture.
    public void SetPeopleImage(string id)
    {
        friendID = id;
    }
}
