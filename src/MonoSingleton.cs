/*
 * Two base classes give a MonoBehaviour a single global instance, which is created lazily on a new
 * GameObject when none exists yet.
 */
using UnityEngine;

public abstract class MonoSingleton<T>:MonoBehaviour where T:MonoSingleton<T>{
  	private static T _instance;
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake immediately, so Awake has already set _instance before
                // this assignment happens.
                _instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return _instance;
        }
    }

    protected virtual void Awake()
    {
        // Every instance that wakes replaces the stored one, so the last one to wake wins;
        // subclasses that override Awake must call base.
        _instance = this as T;
        OnSingletonInit();
    }

    protected virtual void OnSingletonInit()
    {
    }
}
