using UnityEngine;

// Redeems the code typed in the input field through CdKey2UI's redemption: on Android (Google build) the native
// side checks it (CheckCdKey), and the GM codes run behind the debug switch.
public class CdKeyPanel : CdKeyPanelBase
{
    private CdKey2UI cdKey;

    public override void InitUI()
    {
        cdKey = gameObject.AddComponent<CdKey2UI>();
    }

    public override void OnCdKeyButton()
    {
        cdKey.ClickCdKeyBtn(detail.InputField_ft_InputField.text);
    }
}
