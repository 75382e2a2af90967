/*
 * Fills detail with the mask, background and CELEBRATION text widgets of this panel, then hands
 * over to the overridable InitUI. There are no buttons to wire, and a lookup failure is logged and
 * stops the remaining steps.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class ReadyWinPanelBase : BasePanel
{
    public ReadyWinPanelDetail detail;

    private void Start()
    {
        try
        {
            SetAllMemberValue();
            InitUI();
        }
        catch(Exception e)
        {
            Debug.LogError("UI error :"+e);
        }
    }

    #region Insert Code for ShaderVariant
    public void candy2() {

    }
    #endregion
    
    public void SetAllMemberValue()
    {
        // mask sits directly under the root, outside Panel, so its path has no Panel prefix. A
        // prefab that moves it inside Panel needs this string changed.
        detail.mask_Image = transform.Find("mask").gameObject.GetComponent<Image>();
        detail.CELEBRATION_Text = transform.Find("Panel/bg/CELEBRATION").gameObject.GetComponent<Text>();
        detail.CELEBRATION_Shadow = transform.Find("Panel/bg/CELEBRATION").gameObject.GetComponent<Shadow>();
        detail.CELEBRATION_ContentSizeFitter = transform.Find("Panel/bg/CELEBRATION").gameObject.GetComponent<ContentSizeFitter>();
        detail.bg_Image = transform.Find("Panel/bg").gameObject.GetComponent<Image>();
        detail.Panel_Image = transform.Find("Panel").gameObject.GetComponent<Image>();
    }

    #region 按钮方法
    public virtual void InitUI()
    {

    }
    #endregion
    
}
