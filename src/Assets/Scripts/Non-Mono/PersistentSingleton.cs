using UnityEngine;

public class PersistentSingleton<T> : MonoBehaviour where T : Component
{
    private static T _instance;

    public static T Instance
    {

        get
        {
            if (PersistentSingleton<T>._instance == null)
            {
                PersistentSingleton<T>._instance = FindObjectOfType<T>();
                if (PersistentSingleton<T>._instance == null)
                {
                    GameObject obj = new GameObject();
                    obj.name = typeof(T).Name;
                    PersistentSingleton<T>._instance = obj.AddComponent<T>();
                }
            }
            return PersistentSingleton<T>._instance;
        }
    }
    protected virtual void Awake()
    {
        if (PersistentSingleton<T>._instance == null || PersistentSingleton<T>._instance == this)
        {
            PersistentSingleton<T>._instance = this as T;
            DontDestroyOnLoad(transform.gameObject);
        }
        else
        {
            if (this != PersistentSingleton<T>._instance)
                Destroy(this.gameObject);
        }
    }


}
