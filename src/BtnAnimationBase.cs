using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

// Added to every generated panel button: a click runs the action that SetAction gave; a STATIC button
// shrinks while pressed and springs back on release.
public class BtnAnimationBase : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    private BtnType type = BtnType.NONE;
    private Action action;

    public void SetType(BtnType btnType)
    {
        type = btnType;
    }

    public void SetAction(Action btnAction)
    {
        action = btnAction;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (type == BtnType.STATIC)
        {
            transform.DOScale(0.9f, 0.1f);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (type == BtnType.STATIC)
        {
            transform.DOScale(1f, 0.1f);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (action != null)
        {
            action();
        }
    }
}
