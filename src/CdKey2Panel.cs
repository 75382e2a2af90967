using UnityEngine;

// The CD-key panel of the China build: redeems the typed code through CdKey2UI's redemption, as CdKeyPanel does.
public class CdKey2Panel : CdKey2PanelBase
{
	private CdKey2UI cdKey;

	public override void InitUI()
	{
		cdKey = gameObject.AddComponent<CdKey2UI>();
	}

	public override void OnS_CdKeyButton()
	{
		cdKey.ClickCdKeyBtn(detail.InputField_InputField.text);
	}
}
