/*
 * Offers one randomly chosen booster from the dDataTreasureBox table. InitUI draws a weighted
 * entry index and shows its icon and amount; Award grants it and closes the panel. Update
 * re-checks every few seconds and enables the OK button only while PayManager.pay exists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SpecialAwardsPanel : SpecialAwardsPanelBase
{
    public static SpecialAwardsPanel panel;
    public Text title;
    public Text OkText;
    public Text CloseText;
    public Text AdText;
    public Image AwardsImage;
    public Text NumberText;
    private int inumber1;
    private int icon;
    private int index;
    /// <summary>
    /// Starting at -5 makes Time.time - hasVideoTime larger than delayTime on the first Update, so
    /// the first check runs at once and then every delayTime seconds.
    /// </summary>
    private float hasVideoTime = -5;		//有视频的时间
    private float delayTime = 3f;			//延迟3秒执行 查询当前是否有视频
    public override void InitUI()
    {
        SpecialAwardsPanel.panel = this;
        index = GetStochasticBox();
        icon = int.Parse(Singleton<DataManager>.Instance.dDataTreasureBox[index.ToString()]["icon"]);
        inumber1 = int.Parse(Singleton<DataManager>.Instance.dDataTreasureBox[index.ToString()]["inumber1"]);
        AwardsImage.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + icon, 284, 200);
        NumberText.text = "+" + inumber1;

    }
    public void Award()
    {
        List<int> ielment = new List<int>();
        List<int> ineed = new List<int>();
        ielment.Add(icon);
        ineed.Add(inumber1);
        MapController.controller.SendReward(icon, inumber1);
        BaseUIAnimation.action.ShowProp(ielment, ineed, null);
        UI.Instance.ClosePanel(true, false);
    }
    /// <summary>
    /// Adds up the weights of entries 1 to 9 and draws an integer from 1 to that total inclusive;
    /// Random.Range's int maximum is exclusive, hence the + 1. It returns the first index whose
    /// running weight total reaches the draw. With weights 10, 20, 30 and a draw of 25, index 1
    /// totals 10 and index 2 totals 30, so 2 is returned. It returns -1 only if no total reaches
    /// the draw.
    /// </summary>
    public int GetStochasticBox()
    {
        int iweight = 0;
        for (int i = 1; i < 10; i++)
        {
            iweight += int.Parse(Singleton<DataManager>.Instance.dDataTreasureBox[i.ToString()]["weight"]);
        }
        int istochastic = UnityEngine.Random.Range(1, iweight + 1);
        for (int i = 1; i < 10; i++)
        {
            int iweightSum = 0;
            for (int j = 1; j <= i; j++)
            {
                iweightSum += int.Parse(Singleton<DataManager>.Instance.dDataTreasureBox[j.ToString()]["weight"]);
                if (j == i && istochastic <= iweightSum)
                {
                    Debug.Log("yc--"+i);
                    return i;
                }
            }
        }
        Debug.Log("yc--(-1)");
        return -1;
    }

    public override void OnOkButton()
    {
		// On the Windows editor and player the button goes straight to the video callback with
		// "BoxFree".
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer){
            PayManager.pay.VideoCallBack("BoxFree");
            return;
        }//Windows端不做广告验证直接通过
		
        detail.OkButton_Button.interactable = false;
    }
	
    void Update()
    {
        if (detail.OkButton_Button.gameObject.activeSelf)
        {
            if (Time.time - hasVideoTime > delayTime)
            {
                hasVideoTime = Time.time;

                if (PayManager.pay)
                    detail.OkButton_Button.interactable = true;
                else
                    detail.OkButton_Button.interactable = false;
            }
        }
    }

    public void candy2()
    {
    }
}
