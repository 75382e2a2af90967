/*
 * Shows the free booster stored in DataManager, with the icon from FreeDropsID and the amount from
 * FreeDropsCount. The panel grants nothing itself; its button only closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeDropsPanel : FreeDropsPanelBase {

    public static FreeDropsPanel panel;
   
    
    public Image OpenSkillImg;
    public Text TextCount;
    public Text FreeDropsUITitle;
    public Text FreeDropsUIBtn;
    
    public override void InitUI()
    {
        panel = this;

        Singleton<DataManager>.Instance.SetLanguageFont(FreeDropsUITitle, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0, "FreeDropsUITitle", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(FreeDropsUIBtn,Singleton<DataManager>.Instance.LanguageColor[3],Singleton<DataManager>.Instance.LanguageColor[3], 0,"FreeDropsUIBtn","Public");

        OpenSkillImg.sprite = Util.GetResourcesSprite("Img/ShowIcon/boosters_icon_" + Singleton<DataManager>.Instance.FreeDropsID, 284, 200);
        // A count of 3 shows as "X3".
        TextCount.text = "X" + Singleton<DataManager>.Instance.FreeDropsCount.ToString();
    }
    public override void OnRetryt_Button()
    {
        UI.Instance.ClosePanel (true, false);
       
    }
}
