/*
 * Panel offering a love purchase. InitUI sets the localized titles, the continue button opens the
 * gold shop, and the close button closes the panel and records that choice so OnExit switches to
 * the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary> 购买爱心活动
/// 
/// </summary>
public class LoveSalePanel : LoveSalePanelBase
{
    /// <summary>
    /// 存放本UI的实例
    /// </summary>
    public static LoveSalePanel panel;
    public Text SKILLBUYTITLE_ft ;
    public Text buytext ;
    public Text UnlimitedText;
    bool clickCloseBtn;
    public void candy2() {
        
    }
    /// <summary>
    /// UI自身的初始化init方法
    /// </summary>
    public override void InitUI()
    {
        panel = this;
        InitLanguageFont();
    }
	public void InitLanguageFont ()
	{
		Singleton<DataManager>.Instance.SetLanguageFont (SKILLBUYTITLE_ft, Singleton<DataManager>.Instance.LanguageColor [3], 
			Singleton<DataManager>.Instance.LanguageColor [3], 0, "LoveSale_Title");
		Singleton<DataManager>.Instance.SetLanguageFont (buytext, Singleton<DataManager>.Instance.LanguageColor [3], 
			Singleton<DataManager>.Instance.LanguageColor [3], 0, "LoveSale_Title2");
		Singleton<DataManager>.Instance.SetLanguageFont (UnlimitedText, Singleton<DataManager>.Instance.LanguageColor [3], 
			Singleton<DataManager>.Instance.LanguageColor [3], 0, "LoveSale_Title3");
	}

    public override void OnContinue_Button()
    {
        // Sets DataManager.isLook before opening the BuyGold panel.
        DataManager.isLook = true;
        UI.Instance.OpenPanel(UIPanelType.BuyGold,null);
    }
    public override void OnS_CloseButton()
    {
        UI.Instance.ClosePanel(true, true);
        clickCloseBtn = true;
    }
    public override void OnResumeBase()
    {
        UI.Instance.ClosePanel(false, false);
    }
    public override void OnExit()
    {
        // Only an exit caused by the close button moves to the game scene; other exits leave the
        // scene unchanged.
        if(clickCloseBtn)
        {
            Singleton<SceneManager>.Instance.ChangeScene(EnumSceneType.GameScene);
        }
    }
}
