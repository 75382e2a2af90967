/*
 * Binds the Spine SkeletonAnimation and SkeletonUtility on N_GameObject/ui_candyday into detail,
 * then runs InitUI. The panel wires no buttons, so any interaction comes from subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

// Generate By Script, DO NOT modify -_-||

public class TipWinPanelBase : BasePanel {
	public TipWinPanelDetail detail;
	void Start() {
		try {
			SetAllMemberValue();
			InitUI();
		} catch (System.Exception e) {
			Debug.LogError("UI error :" + e);
		}
	}

	public void candy2() {

	}
	
	#region UI脚本控制模块
	public void SetAllMemberValue() {
		detail.ui_candyday_SkeletonAnimation = transform.Find("N_GameObject/ui_candyday").gameObject.GetComponent<Spine.Unity.SkeletonAnimation>();
		detail.ui_candyday_SkeletonUtility = transform.Find("N_GameObject/ui_candyday").gameObject.GetComponent<Spine.Unity.SkeletonUtility>();
	
		
	}
	#endregion


    #region 按钮点击事件
	public virtual void InitUI() {

	}



    #endregion

}
