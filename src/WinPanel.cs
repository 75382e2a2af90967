using UnityEngine;

// The win screen that WinChinaPanel's star animation hands over to: OpenNextBtn shows its Next and Share buttons
// once the last star is in.
public class WinPanel : BasePanel
{
    public static WinPanel panel;
    public GameObject Next_Btn;
    public GameObject Share_Btn;

    void Awake()
    {
        panel = this;
    }

    public void OpenNextBtn()
    {
        Next_Btn.SetActive(true);
        Share_Btn.SetActive(true);
    }
}
