using System.Collections;
using UnityEngine;

// Base of every panel that UI opens: UI calls OnEnter when it is opened, OnPause/OnResumeBase when another
// panel covers or uncovers it, and OnExitBase when it is closed; OnExitBase1 takes it off the UI stack.
public class BasePanel : MonoBehaviour
{
    public virtual UIType GetUIType()
    {
        return UIType.normalUI;
    }

    public virtual IEnumerator OnEnter()
    {
        yield break;
    }

    public virtual void OnPause()
    {
    }

    public virtual void OnResume()
    {
    }

    public virtual void OnResumeBase()
    {
        OnResume();
    }

    public virtual void OnUpdate()
    {
    }

    public virtual void OnExit()
    {
    }

    public virtual void OnExitBase(bool isShowExit, bool closeMsk)
    {
        OnExitBase1(closeMsk);
    }

    public void OnExitBase1(bool closeMsk)
    {
        UI.Instance.RemovePanel(this);
    }

    void Update()
    {
        OnUpdate();
    }
}
