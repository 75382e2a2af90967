/*
 * Lists Facebook app requests that carry the game's life-sending message, one row per sender, and
 * shows how many there are. InitUI resets the counter, applies localized fonts and starts an
 * asynchronous Graph API request. Its callback creates the rows, deletes duplicate requests from
 * the same sender and resizes the scroll content to fit.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;
using UnityEngine.UI;
using Facebook.Unity;
public class MessagePanel : MessagePanelBase 
{
    public static MessagePanel panel;
    public GameObject lMsg;
    public GameObject MsgParent;
    public Text MessageTitle;
    public Text MessageTitle_S;
    public Text MessAgeText ;
    public Text ConnectRemark;
    //语言相关-----------------------
    public Text Setting_Connect;
    public static MessageUI action;
    public GameObject NoFaceBookLogin;
    public GameObject ConFace_book_btn ;
    public GameObject Close_btn;
    public void candy2() {
        
    }
    private int iNowCount = 0;
    public override void InitUI()
    {
        panel = this;
        UpdateMesCount(0);
        InitLanguageFont();
        LoadFacebookMessage();
    }
	public void InitLanguageFont(){
		Singleton<DataManager>.Instance.SetLanguageFont(Setting_Connect,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[1],
			0,"Setting_Connect");
        Singleton<DataManager>.Instance.SetLanguageFont(MessAgeText, Singleton<DataManager>.Instance.LanguageColor[3], 
            Singleton<DataManager>.Instance.LanguageColor[3], 0, "MessageText");
        Singleton<DataManager>.Instance.SetLanguageFont(MessAgeText, Singleton<DataManager>.Instance.LanguageColor[3], 
            Singleton<DataManager>.Instance.LanguageColor[3], 0, "MessageText");
        Singleton<DataManager>.Instance.SetLanguageFont(ConnectRemark, Singleton<DataManager>.Instance.LanguageColor[0], 
            Singleton<DataManager>.Instance.LanguageColor[3], 0, "ConnectRemark");
    }
    public void UpdateMesCount(int iCount)
    {
        // Counts above 999 hide the label; LoadFacebookMessage passes 1000 to hide it when the
        // player is not logged in.
        if (iCount > 999)
        {
            MessAgeText.enabled = false;
        }
        else
        {
            MessAgeText.enabled = true;
            string s = Singleton<DataManager>.Instance.dDataLanguage["MessageText"][DataManager.Language];
            MessAgeText.text = iCount + " / " + s;
        }
    }
    public void LoadFacebookMessage()
    {
        // Without a login, no request is made and NoFaceBookLogin stays as it is.
        if (!FB.IsLoggedIn)
        {
            UpdateMesCount(1000);
            return;
        }
        else
        {
            NoFaceBookLogin.SetActive(false);
        }
        int iCount = 0;
        List<string> LMessageID = new List<string>();
        FB.API("/me/apprequests", HttpMethod.GET, result =>
        {
            // On an error or an empty response the callback only logs, leaving the counter at the
            // 0 set by InitUI.
            if (!string.IsNullOrEmpty(result.Error) || string.IsNullOrEmpty(result.RawResult))
            {
                Debug.Log("apprequests Error:" + result.Error);
                return;
            }
            JsonData jd = JsonMapper.ToObject(result.RawResult);

            for (int i = 0; i < jd["data"].Count; i++)
            {
                FaceBookMessage SingleMsg = new FaceBookMessage();
                SingleMsg.id = jd["data"][i]["id"].ToString();
                SingleMsg.from_id = jd["data"][i]["from"]["id"].ToString();
                SingleMsg.from_name = jd["data"][i]["from"]["name"].ToString();
                SingleMsg.message = jd["data"][i]["message"].ToString();
                SingleMsg.created_time = jd["data"][i]["created_time"].ToString();

                // Only requests whose text equals DataManager.FacebookSendLiftString count. A
                // sender's first such request gets a row, and later ones from the same sender are
                // deleted through the Graph API.
                if (SingleMsg.message == DataManager.FacebookSendLiftString)
                {
                    if (!LMessageID.Contains(SingleMsg.from_id))
                    {
                        LMessageID.Add(SingleMsg.from_id);
                        GameObject SingleLMsg = (GameObject)Instantiate(lMsg);
                        SingleLMsg.transform.SetParent(MsgParent.transform, false);
                        LMsg SingleLMsg_LMsg = SingleLMsg.GetComponent<LMsg>();
                        SingleLMsg_LMsg.SetMsg(SingleMsg);
                        iCount++;
                    }
                    else
                    {
                        FB.API(SingleMsg.id, HttpMethod.DELETE, _result =>
                        {
                            Debug.Log("DELETE Result:" + _result.RawResult);
                        });
                    }
                }

            }
            // Room for five rows is assumed. Each extra row grows the content by 140 and moves it
            // down by half that, e.g. 8 rows add 420 in height and shift the content 210 down.
            int iOffsetY = 140;
            int iTemp = iCount - 5;
            if (iCount > 5)
            {
                RectTransform r = MsgParent.transform.GetComponent<RectTransform>();
                r.localPosition = new Vector3(r.localPosition.x, r.localPosition.y - iOffsetY * iTemp / 2, r.localPosition.z);
                r.sizeDelta = new Vector2(r.sizeDelta.x, r.sizeDelta.y + iOffsetY * iTemp);
            }
            iNowCount = iCount;
            UpdateMesCount(iCount);
        });
    }
    /// <summary>
    /// When already logged in, this only hides the login prompt; it does not reload the messages.
    /// </summary>
    public override void OnFacebookLogin_Button()
    {
        if (FB.IsLoggedIn)
        {
            NoFaceBookLogin.SetActive(false);
        }
        else
        {
            FaceBookApi.Action.FackBookLogin();
        }
    }

}
