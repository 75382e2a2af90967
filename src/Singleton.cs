/*
 * Lazily creates one instance of T on the first Instance read, and the base constructor calls the
 * virtual Init. Once the instance exists, constructing another T directly throws
 * SingletonException.
 */
using UnityEngine;
using System;

public abstract class Singleton<T> where T: class, new() {

    protected static T _Instance;

    public static T Instance {
        get {
            if (null == _Instance) {
                _Instance = new T();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// The guard runs before _Instance is assigned, so the first construction passes; Init runs
    /// inside this constructor, before the subclass constructor body.
    /// </summary>
    protected Singleton() {
        if (null != _Instance) {
            throw new SingletonException("This " + typeof(T).ToString() + " Singleton Instance is not null !!!");
        }
        Init();
    }

    public virtual void Init() {
    }

    public void candy2() { }
}

public class SingletonException : Exception {
    public SingletonException(string msg) : base(msg) {
    }
    public void candy2() { }
}
