/*
 * Plain non-Unity singleton that builds T with its parameterless constructor the first time
 * Instance is read.
 */
using System;

public abstract class Singleton<T> : IDisposable where T : new()
{
    private static T _instance;
    public static T Instance
    {
        get {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }

    public virtual void Dispose()
    {

    }
}
