/*
 * A serializable pair of references to two Spine components that share the ui_candyday prefix.
 */
using System;
using UnityEngine;
using Spine.Unity;

[Serializable]
public class TipWinPanelDetail
{
    public SkeletonAnimation ui_candyday_SkeletonAnimation;

    public SkeletonUtility ui_candyday_SkeletonUtility;

    public void candy2()
    {
    }
}
