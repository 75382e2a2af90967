/*
 * Shows the tutorial hint for the current level. InitUI reads that level's guide row, instantiates
 * the matching prefab under pos, and then does one of two things: it loops a single Spine
 * animation, or it starts HintAnimation to cycle through several steps with their explanation
 * text. The pipe-separated fields Animation, Explain and ATime are read in parallel, so each step
 * index must exist in all three. OnEnter and OnExitBase slide the panel in and out for normal UI
 * types, and place or close it at once otherwise.
 */
using DG.Tweening;
using System.Collections;
using Spine.Unity;
using System;
using UnityEngine;
using UnityEngine.UI;

public class HintPanel : HintPanelBase
{
    public static HintPanel panel = null;
    public Transform pos;
    public GameObject[] N_POS3s;
    public Text GuideText;

    private SkeletonGraphic skeletonGraphic;
    private string[] ANames;
    private string[] Explains;
    private float[] ATimes;
    private int index;
    public Text title;
    public Text OKText;

    public override void InitUI()
    {
        panel = this;
        Singleton<DataManager>.Instance.SetLanguageFont(OKText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "Hint_OK", "Public");
        Singleton<DataManager>.Instance.SetLanguageFont(title, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, "Hint_Title", "Public");
        // The guide row is keyed by the level index as a string. Its Number field picks which
        // prefab in N_POS3s to use, so it must be a valid index into that array.
        int Level = int.Parse(Singleton<DataManager>.Instance.dDataGameGuide[Singleton<LevelManager>.Instance.iLevelIndex + ""]["Number"]);
        GameObject PosTemp = Instantiate<GameObject>((N_POS3s[Level]), pos);
        skeletonGraphic = PosTemp.GetComponentInChildren<SkeletonGraphic>();
        // Splitting on '|' gives one entry per step. For example, Animation "a|b" with ATime
        // "1.5|2" plays a for 1.5 seconds, then b for 2.
        ANames = Singleton<DataManager>.Instance.dDataGameGuide[Singleton<LevelManager>.Instance.iLevelIndex + ""]["Animation"].Split('|');
        Explains = Singleton<DataManager>.Instance.dDataGameGuide[Singleton<LevelManager>.Instance.iLevelIndex + ""]["Explain"].Split('|');
        string[] strTimes = Singleton<DataManager>.Instance.dDataGameGuide[Singleton<LevelManager>.Instance.iLevelIndex + ""]["ATime"].Split('|');
        // float.Parse throws on any entry that is not a number, which stops InitUI before any
        // animation starts.
        ATimes = Array.ConvertAll<string, float>(strTimes, float.Parse);
        // With one step, the animation loops and the text is set once. With more steps, the
        // coroutine plays each step once before moving to the next.
        if (ANames.Length == 1)
        {
            Singleton<DataManager>.Instance.SetLanguageFont(GuideText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, Explains[0], "Public");
            skeletonGraphic.AnimationState.SetAnimation(0, ANames[0], true);
        }
        else
        {
            StartCoroutine(HintAnimation());
        }
    }

    private IEnumerator HintAnimation()
    {
        while (true)
        {
            // Re-initializing resets the skeleton so each non-looping step starts from its setup
            // pose.
            skeletonGraphic.Initialize(true);
            skeletonGraphic.AnimationState.SetAnimation(0, ANames[index], false);
            Singleton<DataManager>.Instance.SetLanguageFont(GuideText, Singleton<DataManager>.Instance.LanguageColor[0], Singleton<DataManager>.Instance.LanguageColor[1], 0, Explains[index], "Public");
            // The wait comes from ATimes, not from the animation's own length, so text and
            // animation advance on this timer alone.
            yield return new WaitForSeconds(ATimes[index]);
            index++;
            // Wraps back to the first step, so with three steps the index runs 0, 1, 2, 0 for as
            // long as the coroutine lives.
            if (index == ANames.Length)
            {
                index = 0;
            }
        }
    }
    public override void OnOKButton()
    {
        UI.Instance.ClosePanel(true, false);
    }
    public void candy2() { }
    public override IEnumerator OnEnter()
    {
        yield return new WaitForSeconds(0.1f);
        if (GetUIType() == UIType.normalUI)
        {
            Sequence sequence = DOTween.Sequence();
            // Drops to 30 below rest, bounces to 13 above, then settles at 0, taking about 0.41
            // seconds in all.
            sequence.Append(transform.DOLocalMoveY(-30, 0.18f).SetEase(Ease.OutQuad))
                .Append(transform.DOLocalMoveY(13, 0.12f).SetEase(Ease.OutQuad)).Append(transform.DOLocalMoveY(0, 0.11f).SetEase(Ease.OutQuad));
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 0);
        }
    }
    //菜單零件關閉動畫特效
    public override void OnExitBase(bool isShowExit, bool closeMsk)
    {
        if (isShowExit)
        {
            if (GetUIType() == UIType.normalUI)
            {
                Sequence sequence = DOTween.Sequence();
                // Lifts 30 units, then falls a full screen height. OnExitBase1 runs only in
                // OnComplete, so the panel stays until the fall ends.
                sequence.Append(transform.DOLocalMoveY(30, 0.1f).SetEase(Ease.OutQuad)).Append(transform.DOLocalMoveY(-Screen.height, 0.2f).SetEase(Ease.InQuad).OnComplete(() =>
                {
                OnExitBase1(closeMsk);
                }));
            }
            else
            {
                OnExitBase1(closeMsk);
            }
        }
        else
        {
            OnExitBase1(closeMsk);
        }
    }
}
