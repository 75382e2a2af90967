using UnityEngine;

// The win screen that WinChinaPanel's star animation hands over to: OpenNextBtn shows its Next and Share buttons
// once the last star is in.
public class WinPanel : BasePanel
{
    public static WinPanel panel;
    public WinPanelDetail detail;

    void Awake()
    {
        panel = this;
    }

    public void OpenNextBtn()
    {
        detail.Next_Button_Button.gameObject.SetActive(true);
        detail.FShare_Button_Button.gameObject.SetActive(true);
    }
}
