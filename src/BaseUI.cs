/*
 * Forwards Unity's Awake, Start and OnDestroy to the overridable OnAwake, OnStart and OnRelease.
 * Both CloseUI overloads ask the UIManager singleton to close the screen that GetUIType names.
 */
using UnityEngine;

// Base of the screens that UIManager opens, one instance per EnumUIType.
public abstract class BaseUI : MonoBehaviour
{
    public abstract EnumUIType GetUIType();

    void Awake()
    {
        OnAwake();
    }

    void Start()
    {
        OnStart();
    }

    void OnDestroy()
    {
        OnRelease();
    }

    protected virtual void OnAwake()
    {
    }

    public virtual void OnStart()
    {
    }

    protected virtual void OnRelease()
    {
    }

    public void CloseUI()
    {
        CloseUI(true);
    }

    public void CloseUI(bool isClose)
    {
        Singleton<UIManager>.Instance.CloseUI(GetUIType());
    }
}
