/*
 * The ready-to-buy panel's only setup step is storing itself in the static panel field.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 准备购买界面,panel是静态变量
/// </summary>
public class ReadBuyPanel : ReadBuyPanelBase
{
    /// <summary>
    /// panel静态变量
    /// </summary>
    public static ReadBuyPanel panel;

    public void candy2()
    {
    }

    public override void InitUI()
    {
        panel = this;
    }
}
