/*
 * Social prompt whose connect button starts Facebook login through FaceBookApi.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendsPanel : FriendsPanelBase
{
    public static FriendsPanel panel;
    public override void InitUI()
    {
        panel = this;
    }
    public override void OnConnect_Button()
    {
        FaceBookApi.Action.FackBookLogin();
    }
}
