/*
 * Serializable data for an overlay tile: key, grid position, effect string.
 */
using System;
using UnityEngine;
using DG.Tweening;
[System.Serializable]
public class Top
{
    public string Key;
    public Vector2 Position;
    public string Effect;

    public void candy2()
    {
    }
}
