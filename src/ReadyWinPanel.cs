/*
 * Plays a short celebration before the level-clear screen. It localizes the caption, fades the
 * mask in, spawns two ribbon copies inside the inner Panel, and plays a Spine animation chosen by
 * region. The mask fades back out after a delay. Once iCloseTime has passed, IEClose notifies
 * PassLevel and closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Spine.Unity;
using UnityEngine.UI;

/// <summary>
/// 等级通关界面前渐变渐显，PANEL是静态变量
/// </summary>
public class ReadyWinPanel : ReadyWinPanelBase
{
    /// <summary>
    /// Panel静态变量
    /// </summary>
    public static ReadyWinPanel panel;
    public Text CELEBRATION;
    /// <summary>
    /// This is the number of seconds IEClose waits before closing the panel. It equals the delay
    /// before the mask fades out.
    /// </summary>
    private float iCloseTime = 1.5f;
    public GameObject caidai1;
    public GameObject caidai2;

    public GameObject celebration;

    public void candy2()
    {
    }

    public override void InitUI()//设置UI界面
    {
        panel = this;
        Singleton<DataManager>.Instance.SetLanguageFont(CELEBRATION, Singleton<DataManager>.Instance.LanguageColor[3], Singleton<DataManager>.Instance.LanguageColor[3], 0f, "CELEBRATION", "Public");

        GameObject GO = transform.Find("mask").gameObject;
        // The mask fades to half opacity over 0.5 seconds.
        GO.transform.GetComponent<Image>().DOFade(0.5f, 0.5f);

        GameObject GOPanel = transform.Find("Panel").gameObject;
        
        // The two ribbons are mirrored at x = 246 and x = -246, both at y = 136. Because
        // worldPositionStays is false, those coordinates are local to Panel.
        GameObject right = GameObject.Instantiate(caidai1) as GameObject;
        right.transform.SetParent(GOPanel.transform, false);        
        right.transform.localPosition = new Vector3(246, 136, 0);

        GameObject left = GameObject.Instantiate(caidai2) as GameObject;
        left.transform.SetParent(GOPanel.transform, false);
        left.transform.localPosition = new Vector3(-246, 136, 0);

        // After a 1.5 second delay, the mask fades back to clear over 0.5 seconds.
        GO.transform.GetComponent<Image>().DOFade(0, 0.5f).SetDelay(1.5f);

        if (celebration)
        {
            SkeletonAnimation skeleton = celebration.GetComponent<SkeletonAnimation>();
            // When isChina is set, the animation "add2" plays on track 0 without looping.
            // Otherwise "add" plays.
            if (InitGame.isChina)
            {
                skeleton.state.SetAnimation(0, "add2", false);
            }
            else
            {
                skeleton.state.SetAnimation(0, "add", false);
            }
        }
        
        StartCoroutine(IEClose());//播放一段时间后关闭
    }

    /// <summary>
    /// 通关界面协成函数
    /// </summary>
    /// <returns></returns>
    public IEnumerator IEClose()
    {
        yield return new WaitForSeconds(iCloseTime);
        // PassLevel is notified before the panel closes.
        PassLevel.action.SetbReadyWinUI();
        UI.Instance.ClosePanel(true);
    }
}
