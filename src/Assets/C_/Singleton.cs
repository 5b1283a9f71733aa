/*
 * A generic base that keeps a static instance of T. A persistent one survives scene loads and
 * destroys later duplicates. A non-persistent one overwrites instance on each Awake.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    public static T instance;
    public bool isPersistant;


    public virtual void Awake()
    {
        if (isPersistant)
        {
            if (!instance)
            {
                instance = this as T;
                

            }
            else
            {
                DestroyObject(gameObject);
                
            }

            

            DontDestroyOnLoad(gameObject);

        }
        else
        {
            instance = this as T;
        }
    }
}
