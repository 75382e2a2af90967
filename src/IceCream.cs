/*
 * Serializable data for a frozen block: key, anchor position, shape, direction, sprite index.
 */
using System;
using UnityEngine;
using DG.Tweening;
[System.Serializable]
public class IceCream
{
    public string Key;
    public Vector2 Position;
    //冰格形状
    public int shape;
    //左长还是右长
    public int direction;
	public int imgIndex;

    public void candy2()
    {
    }
}
