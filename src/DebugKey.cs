/*
 * Opens the CdKey panel, directly in the Windows editor and elsewhere only after a web request
 * returns exactly "open".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DebugKey : MonoBehaviour {
    private int itestCdKey;

    // Use this for initialization
    void Start () {
		
	}
    public void candy2() { }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OpenCdKey() {
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            UI.Instance.OpenPanel(UIPanelType.CdKey, null);
        } else {
            StartCoroutine (IEGMDebug());
        }
    }
    /// <summary>
    /// Any other page text leaves the panel closed.
    /// </summary>
    IEnumerator IEGMDebug(){
		WWW www = new WWW ("http://debugswitch.example/cdeky.html");
		yield return www;
		if (www.text.Equals ("open")) {
            UI.Instance.OpenPanel(UIPanelType.CdKey, null);
		}
	}
}
