/*
 * Looks up this panel's images and its single text child under bg_ft, stores them in detail and
 * then calls the overridable InitUI. The panel has no buttons, so nothing is wired for clicks. An
 * exception during lookup is logged and InitUI is skipped.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class ReadyGoPanelBase : BasePanel
{
    public ReadyGoPanelDetail detail;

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
        detail.bg_people_Image = transform.Find("bg_ft/bg_people").gameObject.GetComponent<Image>();
        detail.TextMeshProUGUI_ft_Text = transform.Find("bg_ft/bg1Image_ft/TextMeshProUGUI_ft").gameObject.GetComponent<Text>();
        detail.TextMeshProUGUI_ft_Shadow = transform.Find("bg_ft/bg1Image_ft/TextMeshProUGUI_ft").gameObject.GetComponent<Shadow>();
        detail.TextMeshProUGUI_ft_ContentSizeFitter = transform.Find("bg_ft/bg1Image_ft/TextMeshProUGUI_ft").gameObject.GetComponent<ContentSizeFitter>();
        detail.bg1Image_ft_Image = transform.Find("bg_ft/bg1Image_ft").gameObject.GetComponent<Image>();
        detail.bg_ft_Image = transform.Find("bg_ft").gameObject.GetComponent<Image>();
    }

    #region 按钮方法
    /// <summary>
    /// Runs only after every lookup above has succeeded. Override it to set up the panel from the
    /// filled detail fields.
    /// </summary>
    public virtual void InitUI()
    {

    }
    #endregion
    
}
