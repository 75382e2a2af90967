/*
 * Backs the LoadFail dialog, a BaseUI with close and enter buttons. Clicks are ignored while
 * DataManager.bClick is false. Otherwise the button animation plays, and after
 * DataManager.btnAnimationTime the button sound plays, with close also calling CloseUI.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using UnityEngine.UI;
using System.Net.NetworkInformation;
using Spine.Unity;
using DG.Tweening;

public class LoadFail : BaseUI {

    /// <summary>
    /// Set to the latest instance in OnStart.
    /// </summary>
    public static LoadFail action;

    public GameObject Close_Btn;
    public GameObject EnterBtn;

    public override EnumUIType GetUIType()
    {
        return EnumUIType.LoadFail;
    }

    public void InitLanguageFont()
    {

    }

    public void candy2()
    {

    }

    public override void OnStart()
    {
        action = this;
        InitLanguageFont();
    }
    protected override void OnAwake()
    {
        base.OnAwake();
    }
    protected override void OnRelease()
    {

    }
    IEnumerator Call_CloseUI(float time)
    {
        yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");
        CloseUI();
    }
    IEnumerator CallEnter(float time)
    {
        yield return new WaitForSeconds(time);
        SoundController.Sound.playNow("button");

    }
    public void ClickClose()
    {
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(Close_Btn.gameObject);
        StartCoroutine(Call_CloseUI(DataManager.btnAnimationTime));
    }
    /// <summary>
    /// Enter only animates and plays the sound; it does not close the dialog.
    /// </summary>
    public void ClickEnter()
    {
        if (!DataManager.bClick)
        {
            return;
        }
        BaseUIAnimation.action.ClickButton(EnterBtn.gameObject);
        StartCoroutine(CallEnter(DataManager.btnAnimationTime));
    }
}
