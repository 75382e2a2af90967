/*
 * Lists the player's social-network friends as selectable rows and sends an app request to the
 * selected ones. LoadFriends reads the friend list cached on FaceBookApi.Action. If that list is
 * still empty, IELoadFirends polls once a second until it fills, then calls LoadFriends again.
 * Each row is an LLives object kept in LiveListObj, which the send and select-all handlers walk to
 * read selection and friend ids. bSelect records whether the select-all toggle is currently on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using LitJson;

public class InvitePanel : InvitePanelBase
{
    public static InvitePanel panel = null;
    public GameObject LiveParent;
    public GameObject LLive;
    private List<GameObject> LiveListObj;
    private int iNowCount;
    public GameObject SelectImg;
    private bool bSelect = true;

    public void candy2() { }
    public override void InitUI()
    {
        panel = this;
		Debug.Log ("InviteUI  Start  ");
        LoadFriends();
    }
    private void LoadFriends()
    {
        // Recreated on every call, so a retry from the coroutine starts from an empty row list.
        LiveListObj = new List<GameObject>();
        int iCount = FaceBookApi.Action.LFacebookFriend.Count;
        if (iCount <= 0)
        {
            StartCoroutine(IELoadFirends());
            return;
        }
        for (int i = 0; i < iCount; i++)
        {
            LoadFriend(FaceBookApi.Action.dFacebookName[FaceBookApi.Action.LFacebookFriend[i]], FaceBookApi.Action.LFacebookFriend[i]);
        }
        // Grows the content by 140 for each friend beyond three and moves it down by half that
        // amount. For example, with 7 friends addSize is 4, so the height grows by 560 and the
        // position drops by 280.
        if (iCount > 3)
        {
            int size = 140;
            int addSize = (iCount - 3);
            RectTransform rectTransform = LiveParent.transform.GetComponent<RectTransform>();
            rectTransform.localPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y - size * addSize / 2, rectTransform.localPosition.z);
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, rectTransform.sizeDelta.y + size * addSize);
        }
        iNowCount = iCount;
    }
    private IEnumerator IELoadFirends()
    {
        yield return new WaitForSeconds(0.1f);
        // Polls with no retry limit. The loop ends only once friends arrive or the coroutine stops
        // with its object.
        while (true)
        {
            int iCount = FaceBookApi.Action.LFacebookFriend.Count;
            if (iCount > 0)
            {
                LoadFriends();
                yield break;
            }
            yield return new WaitForSeconds(1f);
        }
    }
    public void LoadFriend(string name, string id)
    {
        // Copies the LLive template under LiveParent, keeping its local layout (worldPositionStays
        // false), and gives the row the friend id for its picture.
        GameObject LiveObject = (GameObject)Instantiate(LLive);
        LiveObject.transform.SetParent(LiveParent.transform, false);
        LiveObject.SetActive(true);

        LiveListObj.Add(LiveObject);

        LLives liveobj = LiveObject.GetComponent<LLives>();
        liveobj.SetPeopleImage(id);
    }
    public override void OnContinue_Button()
    {
        StartCoroutine(Call_ClickInviteUI(DataManager.btnAnimationTime));
    }
    //连续点击送心调用API会出错，所以送CoolTime增加点击美化，防连点
    private IEnumerator Call_ClickInviteUI(float time)
    {
        // Waiting DataManager.btnAnimationTime lets the button animation finish before the request
        // is built.
        yield return new WaitForSeconds(time);
        if (LiveListObj == null)
        {
            yield break;
        }
        if (LiveListObj.Count <= 0)
        {
            yield break;
        }
        string requestTo = string.Empty;
        List<string> LSendFriendList = new List<string>();
        int iCount = 0;
        // Only rows whose LLives reports selected add their id to LSendFriendList, and iCount
        // counts them.
        for (int i = 0; i < LiveListObj.Count; i++)
        {
            GameObject liveObj = LiveListObj[i];
            LLives liveOne = liveObj.GetComponent<LLives>();
            if (!liveOne.getSelect())
            {
                continue;
            }
            if (iCount == 0)
            {
                requestTo += liveOne.getFriendID();
                LSendFriendList.Add(liveOne.getFriendID());
            }
            else
            {
                LSendFriendList.Add(liveOne.getFriendID());
                requestTo = requestTo + "," + liveOne.getFriendID();
            }
            iCount++;
        }
        // With nothing selected, no request is sent and the panel stays open.
        if (iCount <= 0)
        {
            yield break;
        }
        // The callback closes the panel whatever the result carries, error or not.
        FB.AppRequest(FaceBookApi.FacebookSendLiftString, LSendFriendList, null, null, null, null, FaceBookApi.FacebookSendLiftString, (IAppRequestResult result) =>
        {
            UI.Instance.ClosePanel(true, false);
        });
    }
    /// <summary>
    /// Closes the panel only when the result has no error, and always logs the raw result.
    /// </summary>
    public void AppRequestCallBack(IAppRequestResult result)
    {
        if (result.Error == null)
        {
            UI.Instance.ClosePanel(true, false);
        }
        Debug.Log(result.RawResult);
    }

    /// <summary>
    /// Sets every row opposite to the current bSelect, then flips bSelect and the toggle image.
    /// Starting from true, the first press deselects everything.
    /// </summary>
    public override void OnSelectAllBtn()
    {
        for (int i = 0; i < LiveListObj.Count; i++)
        {
            GameObject liveObj = LiveListObj[i];
            LLives liveOne = liveObj.GetComponent<LLives>();
            if (bSelect)
            {
                liveOne.OffSelect();
            }
            else
            {
                liveOne.OnSelect();
            }
        }
        if (bSelect)
        {
            bSelect = false;
            SelectImg.SetActive(false);
        }
        else
        {
            bSelect = true;
            SelectImg.SetActive(true);
        }
    }
}
