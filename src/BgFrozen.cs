/*
 * Sets the skill-description label's localised text and language colour once, when the panel
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgFrozen : MonoBehaviour
{
    public Text PANDASKILLREMARK;
    void Start()
    {
        // Passes LanguageColor entry 0 for both colour arguments.
        Singleton<DataManager>.Instance.SetLanguageFont(PANDASKILLREMARK, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[0], 0f, "PANDASKILLREMARK", "Public");
    }


    // Update is called once per frame
    void Update()
    {
    }

    
    public void candy2(){
    }
}
