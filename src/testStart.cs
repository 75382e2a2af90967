/*
 * Opens the BuyChina panel through UI.Instance when this object starts.
 */
using UnityEngine;

public class testStart : MonoBehaviour
{
    void Start()
    {
		UI.Instance.OpenPanel(UIPanelType.BuyChina);
    }

    public void candy2()
	{
	}
}
