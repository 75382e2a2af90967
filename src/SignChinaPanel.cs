/*
 * Start finds the close and Continue buttons and the day text, hooks both buttons to
 * BtnAnimationBase handlers, then runs InitUI. InitUI works out the day number and hides Continue
 * if today's key is already set. OnContinue saves both sign-in keys before granting anything, so a
 * second call on the same day returns at once. Each reward is added to two parallel lists, icons
 * and counts, which ShowProp receives together.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The daily sign-in of the China build, as SignPanel: Continue grants today's reward of Data/Signchina (day 1..7 of
// the running count), and a VIP (DataManager.bvipcn) the day's reward of Data/VipDay as well, once a day (DB_Sgin_).
public class SignChinaPanel : BasePanel
{
    /// <summary>
    /// Assigned in InitUI rather than Awake, so it refers to this panel only after Start has run.
    /// </summary>
    public static SignChinaPanel panel;
    public SignChinaPanelDetail detail;
    private string nowTime = string.Empty;
    private int iDay;

    void Start()
    {
        // The buttons and text are looked up by child path under bg, so renaming those children
        // breaks Start.
        detail.S_CloseButton_Button = transform.Find("bg/S_CloseButton").gameObject.GetComponent<Button>();
        detail.Continue_Button = transform.Find("bg/Continue").gameObject.GetComponent<Button>();
        detail.Num_Text = transform.Find("bg/SignObj/Num").gameObject.GetComponent<Text>();
        BtnAnimationBase S_CloseButton_BtnAnimationBase = detail.S_CloseButton_Button.gameObject.AddComponent<BtnAnimationBase>();
        S_CloseButton_BtnAnimationBase.SetType(BtnType.STATIC);
        S_CloseButton_BtnAnimationBase.SetAction(OnS_CloseButton);
        BtnAnimationBase Continue_BtnAnimationBase = detail.Continue_Button.gameObject.AddComponent<BtnAnimationBase>();
        Continue_BtnAnimationBase.SetType(BtnType.NONE);
        Continue_BtnAnimationBase.SetAction(OnContinue);
        InitUI();
    }

    public void InitUI()
    {
        panel = this;
        nowTime = Util.GetNowTime_Day();
        // The running count wraps over the row count of the sign-in table and is shifted to start
        // at 1. With 7 rows, counts 0 and 7 both give day 1 and count 6 gives day 7. The number is
        // later used as text to pick the table row.
        iDay = Singleton<DataManager>.Instance.GetDBKey("DB_SignChinaCount", 0) % Singleton<DataManager>.Instance.dDataSignchina.Count + 1;
        detail.Num_Text.text = iDay.ToString();
        // nowTime is fixed here, so a panel left open past midnight still checks and writes the
        // earlier day's key.
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Sgin_" + nowTime, 0) == 1)
        {
            detail.Continue_Button.gameObject.SetActive(false);
        }
    }

    public void OnContinue()
    {
        if (Singleton<DataManager>.Instance.GetDBKey("DB_Sgin_" + nowTime, 0) == 1)
        {
            return;
        }
        // Both keys are written before any reward is granted. The count increment moves the next
        // day's iDay on by one.
        Singleton<DataManager>.Instance.SaveDBKey("DB_Sgin_" + nowTime, 1);
        Singleton<DataManager>.Instance.SaveDBKey("DB_SignChinaCount", Singleton<DataManager>.Instance.GetDBKey("DB_SignChinaCount", 0) + 1);
        List<int> list = new List<int>();
        List<int> list2 = new List<int>();
        // list and list2 stay index-aligned, because each Reward call appends one icon and its
        // count to both.
        Reward(Singleton<DataManager>.Instance.dDataSignchina[iDay.ToString()], list, list2);
        if (Singleton<DataManager>.Instance.bvipcn)
        {
            // A VIP gets a second reward for the same day number from the VIP table, so the lists
            // then hold two entries.
            Reward(Singleton<DataManager>.Instance.dDataVipDay[iDay.ToString()], list, list2);
        }
        BaseUIAnimation.action.ShowProp(list, list2, gameObject);
        LevelSceneUI.action.RefreshUI();
        // ClosePanel acts on whatever panel is on top of UI's stack, not on this panel by
        // reference.
        UI.Instance.ClosePanel(true, false);
    }

    private void Reward(Dictionary<string, string> row, List<int> list, List<int> list2)
    {
        // int.Parse throws if the icon or inumber1 column is missing or not numeric, and then
        // nothing from that row is granted or listed.
        int icon = int.Parse(row["icon"]);
        int count = int.Parse(row["inumber1"]);
        PayManager.pay.buyForIDSendRewardNoShow(icon, count);
        list.Add(icon);
        list2.Add(count);
    }

    public void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, false);
    }
}
