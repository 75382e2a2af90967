/*
 * Offers a booster gift during two local-time windows each day, 12:00–12:30 and 20:00–20:30.
 * InitUI picks the reward and icon for the current window. OnRetrytBtn checks the clock again when
 * tapped and grants that reward at most once per window and saved key. It then plays the prop
 * animation, refreshes the level screen button and closes. RewardID carries the choice from InitUI
 * to the button.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class FreeDropsChinaPanel : FreeDropsChinaPanelBase {

    public static FreeDropsChinaPanel panel;

    public GameObject EnterBtn;
    public Image OpenSkillImg;
    public Text TextCount;
    public Text FreeDropsUITitle;
    public Text FreeDropsUIBtn;
    /// <summary>
    /// Stays 1 when the panel opens outside both windows.
    /// </summary>
    int RewardID = 1;


    public override void InitUI()
    {
        panel = this;

        string startTimeString = "12:00";
        string endTimeString = "12:30";
        string startTimeString2 = "20:00";
        string endTimeString2 = "20:30";


        // DateTime.Parse gives today's date at that time; only TimeOfDay is kept for comparison.
        TimeSpan startTimeSpan = DateTime.Parse(startTimeString).TimeOfDay;
        TimeSpan endTimeSpan = DateTime.Parse(endTimeString).TimeOfDay;

        TimeSpan startTimeSpan2 = DateTime.Parse(startTimeString2).TimeOfDay;
        TimeSpan endTimeSpan2 = DateTime.Parse(endTimeString2).TimeOfDay;




        DateTime thisDate2 = System.DateTime.Now;
        TimeSpan thisTime2 = thisDate2.TimeOfDay;

        // Both bounds are exclusive, so exactly 12:00:00.000 falls outside the window.
        if (thisTime2 > startTimeSpan && thisTime2 < endTimeSpan)
        {

            RewardID = 13;
            TextCount.text = "x2";
            OpenSkillImg.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + RewardID, 284, 200);
        }


        if (thisTime2 > startTimeSpan2 && thisTime2 < endTimeSpan2)
        {
            // The integer Random.Range excludes 100, giving 1–99: 41–99 picks 11 (59 values),
            // 21–40 picks 10 and 1–20 picks 9 (20 values each).
            int rate = UnityEngine.Random.Range(1, 100);
            if (rate > 40)
            {
                RewardID = 11;
            }
            else if (rate > 20)
            {
                RewardID = 10;
            }
            else
            {
                RewardID = 9;
            }

            OpenSkillImg.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + RewardID, 284, 200);
        }

    }


    public override void OnRetrytBtn()
    {
        string startTimeString = "12:00";
        string endTimeString = "12:30";
        string startTimeString2 = "20:00";
        string endTimeString2 = "20:30";


        TimeSpan startTimeSpan = DateTime.Parse(startTimeString).TimeOfDay;
        TimeSpan endTimeSpan = DateTime.Parse(endTimeString).TimeOfDay;

        TimeSpan startTimeSpan2 = DateTime.Parse(startTimeString2).TimeOfDay;
        TimeSpan endTimeSpan2 = DateTime.Parse(endTimeString2).TimeOfDay;



        DateTime thisDate2 = System.DateTime.Now;
        TimeSpan thisTime2 = thisDate2.TimeOfDay;
        // Each claim key joins a window tag with this time string, so a claim is remembered per
        // window and per returned value.
        string internetTime = Util.getInterNetTime();
        // The window is checked again at tap time, so a tap after 12:30 grants nothing even if the
        // panel opened inside the window.
        if (thisTime2 > startTimeSpan && thisTime2 < endTimeSpan)
        {

            RewardID = 13;
            int isGetJian=Singleton<DataManager>.Instance.GetDBKey("FreeDropsChinaUIAM"+internetTime, 0);
            if(isGetJian==0)
            {
                // The key is saved before the grant, so a second tap cannot grant twice.
                Singleton<DataManager>.Instance.SaveDBKey("FreeDropsChinaUIAM" + internetTime, 1);
                PayManager.pay.buyForIDSendRewardNoShow(RewardID, 2);

                System.Collections.Generic.List<int> tmpProp = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> tmpPropCount = new System.Collections.Generic.List<int>();
                tmpProp.Add(RewardID);
                tmpPropCount.Add(2);
                BaseUIAnimation.action.ShowProp(tmpProp, tmpPropCount, null);
            }
        }



        if (thisTime2 > startTimeSpan2 && thisTime2 < endTimeSpan2)
        {
            if (RewardID == 1)
            {
                int rate = UnityEngine.Random.Range(1, 100);
                RewardID = rate > 40 ? 11 : (rate > 20 ? 10 : 9);
            }
            int isGetPM = Singleton<DataManager>.Instance.GetDBKey("FreeDropsChinaUIPM" + internetTime, 0);
            if (isGetPM == 0)
            {
                Singleton<DataManager>.Instance.SaveDBKey("FreeDropsChinaUIPM" + internetTime, 1);
                // The evening grant is one booster; the midday grant is two.
                PayManager.pay.buyForIDSendRewardNoShow(RewardID, 1);
                System.Collections.Generic.List<int> tmpProp = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> tmpPropCount = new System.Collections.Generic.List<int>();
                tmpProp.Add(RewardID);
                tmpPropCount.Add(1);
                BaseUIAnimation.action.ShowProp(tmpProp, tmpPropCount, null);
            }
        }
    
        // Refresh the level scene's button only when that screen exists.
        if (LevelSceneUI.action != null)
        {
            LevelSceneUI.action.ResBtnChina();
        }
        UI.Instance.ClosePanel(true, false);

    }
   
}
