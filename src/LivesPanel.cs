/*
 * Lists friends who asked for lives and sends lives back to the selected ones. InitFaceBookSent
 * fetches the player's pending app requests and keeps the first request per sender whose message
 * equals DataManager.FacebookAskString. It deletes that sender's later matching requests and
 * builds one LLives row per sender. Call_SentLife skips friends whose stored send date is today
 * and sends one app request to the rest. Its callback then deletes the matching asks, stores
 * today's date per recipient and closes the panel. The rows are built inside an asynchronous
 * callback, so the send and select-all handlers see them only after it has run.
 */
#pragma warning disable 618
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using LitJson;
using Spine;
using DG.Tweening;

public class LivesPanel : LivesPanelBase
{
    public static LivesPanel panel = null;
    public Text LivesTitle;
    public Text LivesTitleS;
    public Text LivesSelect;
    public Text LivesBtn;
    public GameObject Sendbtn;
    public GameObject Closebtn;

    public GameObject LLive;
    public GameObject LiveParent;
    private List<GameObject> LiveListObj;

    public GameObject SelectImg;
    private List<FaceBookMessage> FaceBookAskList;

    private int iNowCount;
    private bool bSelect = true;

    public void candy2() { }
    /// <summary>
    /// 刷新UI
    /// </summary>
    public void InitLanguageFont()
    {
        Singleton<DataManager>.Instance.SetLanguageFont(LivesSelect, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "LivesSelect", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(LivesBtn, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "LivesSendBtn", "Public");
    }
    public override void InitUI()
    {
        panel = this;
        Singleton<DataManager>.Instance.bFacebookSend = true;
        InitLanguageFont();
        InitFaceBookSent();
    }
    public void InitFaceBookSent()
    {
        Debug.Log("InitFaceBookSent>2");
        // The lists are reset before the request. Until the GET callback runs, LiveListObj stays
        // empty, so an early send press does nothing.
        LiveListObj = new List<GameObject>();
        int iCount = 0;
        List<string> lFaceListID = new List<string>();
        FaceBookAskList = new List<FaceBookMessage>();
        FB.API("/me/apprequests", HttpMethod.GET, (IGraphResult result) =>
        {
            // The response's data array is read item by item for id, from.id, from.name, message
            // and created_time. A missing field throws inside the callback and stops the row
            // building.
            JsonData dJsonData = JsonMapper.ToObject(result.RawResult);
            Debug.Log("InitFaceBookSent> dJsonData 3" + dJsonData);
            for (int i = 0; i < dJsonData["data"].Count; i++)
            {
                FaceBookMessage ChatData;
                ChatData.id = (dJsonData["data"][i]["id"]).ToString();
                ChatData.from_id = (dJsonData["data"][i]["from"]["id"]).ToString();
                ChatData.from_name = (dJsonData["data"][i]["from"]["name"]).ToString();
                ChatData.message = (dJsonData["data"][i]["message"]).ToString();
                ChatData.created_time = (dJsonData["data"][i]["created_time"]).ToString();
                Debug.Log("Live FaceBookMessage.message=" + ChatData.message);
                // Only requests whose message equals the ask string become rows; other requests
                // are left untouched.
                if (ChatData.message == DataManager.FacebookAskString)
                {
                    Debug.Log("Live1 FaceBookMessage.message=" + ChatData.message);
                    // lFaceListID keeps one row per sender. If one friend asked twice, the first
                    // ask gives a row and the second is deleted through the Graph API.
                    if (!lFaceListID.Contains(ChatData.from_id))
                    {
                        Debug.Log("Live 2FaceBookMessage.message=" + ChatData.message);
                        lFaceListID.Add(ChatData.from_id);
                        FaceBookAskList.Add(ChatData);
                        iCount++;
                        GameObject LiveObject = (GameObject)Instantiate(LLive);
                        LiveObject.transform.SetParent(LiveParent.transform, false);

                        LLives liveOne = LiveObject.GetComponent<LLives>();
                        liveOne.SetFaceBookID(ChatData.from_id);
                        LiveListObj.Add(LiveObject);
                    }
                    else
                    {
                        FB.API((ChatData.id), HttpMethod.DELETE, delegate (IGraphResult _result) {
                            Debug.Log("DELETE Result:" + (_result.RawResult).ToString());
                        });
                    }
                }
            }
            // Resizes like the invite list but starts after four rows. For example, with 6 senders
            // addSize is 2, so the content grows by 280 and moves down by 140.
            if (iCount > 4)
            {
                int size = 140;
                int addSize = (iCount - 4);
                RectTransform rectTransform = LiveParent.transform.GetComponent<RectTransform>();
                rectTransform.localPosition = new Vector3(rectTransform.localPosition.x, rectTransform.localPosition.y - size * addSize / 2, rectTransform.localPosition.z);
                rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, rectTransform.sizeDelta.y + size * addSize);
            }
            iNowCount = iCount;
        });
    }

    public override void OnLive_Button()
    {
        // Ignores presses while DataManager.bClick is false.
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Sendbtn.gameObject);
        StartCoroutine(Call_SentLife(DataManager.btnAnimationTime));
    }
    //连续点击送爱心调用API会出错，所以送CoolTime增加点击美化，防连点
    private IEnumerator Call_SentLife(float time)
    {
        yield return new WaitForSeconds(time);

        // The local date as year-month-day. The per-friend check compares these strings, so a
        // friend becomes eligible again once the local date changes.
        string NowTime = System.DateTime.Now.ToString("yyyy-MM-dd");
        if (LiveListObj == null)
        {
            yield break;
        }
        if (LiveListObj.Count <= 0)
        {
            yield break;
        }
        List<string> LSendFriendList = new List<string>();
        int iCount = 0;
        for (int i = 0; i < LiveListObj.Count; i++)
        {
            GameObject liveObj = LiveListObj[i];
            LLives liveOne = liveObj.GetComponent<LLives>();
            if (!liveOne.getSelect())
            {
                continue;
            }
            string strID = liveOne.getFriendID();
            // The key "SEND_" plus the friend id holds the last date a life went to that friend.
            // The empty default never equals a date, so friends never sent to pass the check.
            string strTime = Singleton<DataManager>.Instance.GetDBKey("SEND_" + strID, string.Empty);
            if (NowTime == strTime)
            {
                continue;
            }
            LSendFriendList.Add(strID);
            iCount++;
        }
        // If every selected friend was already sent to today, nothing is sent and the panel stays
        // open.
        if (iCount <= 0)
        {
            yield break;
        }
        FB.AppRequest(FaceBookApi.FacebookSendLiftString, LSendFriendList, null, null, null, null, "Send Loves Title", (IAppRequestResult result) =>
        {
            if (result.Cancelled || !string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
            {
                return;
            }
            JsonData AppRequestCallbackResult = JsonMapper.ToObject(result.RawResult.ToString());
            if (!AppRequestCallbackResult.IsObject || !((IDictionary)AppRequestCallbackResult).Contains("to"))
            {
                return;
            }
            string SaveDBString = string.Empty;
            // When the text of "to" is exactly 15 characters, it is kept whole. Otherwise "to" is
            // walked as an array, and each entry is appended after a comma, so two entries give
            // ",a,b".
            if (AppRequestCallbackResult["to"].ToString().Length == 15)
            {
                SaveDBString = (AppRequestCallbackResult["to"]).ToString();
            }
            else
            {
                for (int i = 0; i < AppRequestCallbackResult["to"].Count; i++)
                {
                    SaveDBString += (","+(AppRequestCallbackResult["to"][i]).ToString());
                }
            }

            // Quote characters left by the JSON text are removed before the ids are split.
            SaveDBString = SaveDBString.Replace("\"", string.Empty);
            // A result shorter than three characters records nothing and leaves the panel open.
            if (SaveDBString.Length >= 3)
            {
                // With a comma, each non-empty split piece is passed to DeleteMsg and gets today's date
                // saved under "SEND_" plus that piece.
                if (SaveDBString.LastIndexOf(",") >= 0)
                {
                    for (int i = 0; i < SaveDBString.Split(',').Length; i++)
                    {
                        if (SaveDBString.Split(',')[i].Length == 0)
                        {
                            continue;
                        }
                        FaceBookApi.Action.DeleteMsg(SaveDBString.Split(',')[i]);
                        Singleton<DataManager>.Instance.SaveDBKey("SEND_" + SaveDBString.Split(',')[i], NowTime);
                    }
                }
                else
                {
                    // A lone id without a comma is passed to DeleteMsg and gets today's date saved.
                    FaceBookApi.Action.DeleteMsg(SaveDBString);
                    Singleton<DataManager>.Instance.SaveDBKey("SEND_" + SaveDBString, NowTime);
                }
                // Stores 1 under a key suffixed with Util.GetNowTime_Day(), marking that lives
                // were sent on that day.
                Singleton<DataManager>.Instance.SaveDBKey("DB_iDaySendLives" + Util.GetNowTime_Day(), 1);

                UI.Instance.ClosePanel(true, false);
            }
        });
    }
    public override void OnSelectAll_Button()
    {
        // Same toggle as the invite list: every row is set opposite to bSelect, then bSelect and
        // SelectImg flip.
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
