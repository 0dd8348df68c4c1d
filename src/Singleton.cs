/*
 * Base of the managers that live across scenes. Instance is the live component: the one a scene
 * created, registered when it wakes, or else one made on a new GameObject.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }

    protected virtual void Awake()
    {
        instance = (T)this;
        DontDestroyOnLoad(gameObject);
    }
}
