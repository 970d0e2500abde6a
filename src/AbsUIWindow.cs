/*
 * Unity component base that forwards Awake, OnEnable, OnDisable and Update to overridable hooks,
 * and exposes the window table of the WindowManagerBeh singleton.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class AbsUIWindow : MonoBehaviour
{
    /// <summary>
    /// Read from the manager singleton on every access; nothing is cached on the window.
    /// </summary>
    public Dictionary<Window, AbsUIWindow> windowDict
    {
        get
        {
            return WindowManagerBeh.Instance().windowDict;
        }
    }

    private void Awake()
    {
        OnAwake();
    }

    private void OnEnable()
    {
        OnMonoEnable();
    }

    private void OnDisable()
    {
        OnMonoDisable();
    }

    private void Update()
    {
        OnMonoUpdate();
    }

    public virtual void OnAwake()
    { 
    }

    public virtual void OnMonoEnable()
    {
    }

    public virtual void OnMonoDisable()
    {
    }

    public virtual void OnMonoUpdate()
    {
    }
}
