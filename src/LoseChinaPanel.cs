/*
 * Stores the latest initialised instance in the static panel field and does nothing else.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseChinaPanel : LoseChinaPanelBase
{
	public static LoseChinaPanel panel;
	public override void InitUI()
	{
		panel = this;
	}
}
