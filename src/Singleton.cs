using UnityEngine;

/// <summary>
/// Gives the scene's one object of type T. If the scene has none, one is made.
/// </summary>
public class Singleton<T> where T : MonoBehaviour, new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Object.FindObjectOfType<T>();
            }
            if (instance == null)
            {
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }
}
