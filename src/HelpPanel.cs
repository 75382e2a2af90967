/*
 * Paged help tutorial. Each Next tap advances index, updates the page counter, image and localized
 * text, and slides the content in from the right. Stepping past the last page closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class HelpPanel : HelpPanelBase
{
    public static HelpPanel panel;
    /// <summary>
    /// Zero-based page index; Helpsprite needs at least MaxIndex entries.
    /// </summary>
    int index = 0;
    int MaxIndex = 11;
    public GameObject Pos;
    public Image ExplainImage;
    public Text RateText;
    public Sprite[] Helpsprite;
    Tweener tweener;
    public Text Title;
    public Text ExplainText;
    public Text NextText;
    
    public override void InitUI()
    {
        panel = this;
        // Page 0 shows "1/11".
        RateText.text = string.Empty+ (index+1) + "/" + MaxIndex;
        ExplainImage.sprite = Helpsprite[index];
        InitLanguageFont();
    }

	public void InitLanguageFont()
  {
	Singleton<DataManager>.Instance.SetLanguageFont(Title,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Help_title","Public");
	Singleton<DataManager>.Instance.SetLanguageFont(ExplainText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Help_ExplainText1","Public");
	Singleton<DataManager>.Instance.SetLanguageFont(NextText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Help_NextText","Public");
  }

  public override void OnNextButton()
    {
        index++;
        // With 11 pages, the eleventh tap closes the panel instead of showing index 11.
        if (index >= MaxIndex)
        {
            UI.Instance.ClosePanel(true,false);
        }
        else
        {
            RateText.text = string.Empty + (index + 1) + "/" + MaxIndex;
            ExplainImage.sprite = Helpsprite[index];
			// Text keys are one-based: index 2 loads "Help_ExplainText3".
			Singleton<DataManager>.Instance.SetLanguageFont(ExplainText,Singleton<DataManager>.Instance.LanguageColor[0],Singleton<DataManager>.Instance.LanguageColor[2],0,"Help_ExplainText"+(index+1),"Public");
            if (tweener != null)
            {
                if (tweener.IsPlaying())
                {
                    // Kill(true) completes the running slide first, so the jump to 650 below
                    // starts from a settled position.
                    tweener.Kill(true);
                }
            }
            // Snap to x 650, then tween to 0 over 0.4 seconds, keeping y.
            Pos.transform.localPosition = new Vector2(650, Pos.transform.localPosition.y);
            tweener = Pos.transform.DOLocalMoveX(0, 0.4f);
        }
       
    }
}
