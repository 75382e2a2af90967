/*
 * Terms consent dialog whose OK button acts only when both toggles are on. Accepting closes it and
 * stores "DB_Anewuser" as 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProtocolPanel : ProtocolPanelBase
{

    public static ProtocolPanel panel;

    public Toggle select1toggle;
    public Toggle select2toggle;
    public Image OkButtonImage;
    public Sprite[] BtnSprite;

    private bool isClick = false;

    public override void InitUI()
    {
        panel = this;
        DetectionToggle();
    }

    /// <summary>
    /// Sprite 0 marks OK as active and sprite 1 as inactive. InitUI runs this once, so a toggle
    /// change counts only after it runs again.
    /// </summary>
    public void DetectionToggle()
    {
        if (select1toggle.isOn && select2toggle.isOn)
        {
            isClick = true;
            OkButtonImage.sprite = BtnSprite[0];
        }
        else
        {
            isClick = false;
            OkButtonImage.sprite = BtnSprite[1];
        }

    }

    public override void OnOKButton()
    {
        // If both toggles were not on at the last check, a press does nothing and nothing is
        // saved.
        if (isClick)
        {
            UI.Instance.ClosePanel();
            Singleton<DataManager>.Instance.SaveDBKey("DB_Anewuser", 1);
        }
    }

    public void candy2()
    {
    }
}
