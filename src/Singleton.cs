using UnityEngine;

/// <summary>
/// Gives each subclass one shared instance that survives scene loads, found lazily by scene search.
/// </summary>
public abstract class Singleton<T_TYPE> : MonoBehaviour where T_TYPE : Singleton<T_TYPE>
{
    private static T_TYPE _instance = null;
    public static T_TYPE GetInstance()
    {
        if(_instance == null)
        {
            _instance = FindObjectOfType(typeof(T_TYPE)) as T_TYPE;
        }
        return _instance;
    }

    void Awake()
    {
        T_TYPE instance = GetInstance();

        if (instance == null)
            instance = this as T_TYPE;

        // A later copy finds the existing instance, destroys its own GameObject and stops, while
        // the kept one is marked DontDestroyOnLoad.
        if (instance != this as T_TYPE)
        {
            Destroy(gameObject);
            return;
        }

        _instance = instance;
        DontDestroyOnLoad(gameObject);
    }
}
