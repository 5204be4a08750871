using UnityEngine;

// Lazy singleton of the game's managers: mySingleton<X>.Instance and the inherited X.Instance are one object.
// A MonoBehaviour manager (MyGoodsManager) is the one on the framework object.
public class mySingleton<T> where T : new()
{
    private static readonly bool _isComponent = typeof(Component).IsAssignableFrom(typeof(T));
    private static T _instance;

    public static T Instance
    {
        get
        {
            // Components are never created or cached here; every access looks them up on the
            // framework object.
            if (_isComponent)
            {
                return (T)(object)Misc.Core.Framework.FrameworkObject.GetComponent(typeof(T));
            }
            if (_instance == null)
            {
                _instance = new T();
                mySingleton<T> singleton = _instance as mySingleton<T>;
                if (singleton != null)
                {
                    // InitInstance runs once, right after the first construction.
                    singleton.InitInstance();
                }
            }
            return _instance;
        }
    }

    public virtual void InitInstance()
    {
    }
}
