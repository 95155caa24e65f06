using DG.Tweening;
using UnityEngine;

public partial class SingletonTemplate<T>  : MonoBehaviour where T : Object
{
    [SerializeField] private bool m_IsNeedDestroy;
    private static bool m_IsNeedDestroyRef;
    private static T m_Instance; // Singleton

    /// <summary>
    /// Finds the instance lazily on first access, and again whenever the cached one has been
    /// destroyed.
    /// </summary>
    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType<T>();
                if (m_IsNeedDestroyRef == false)
                {
                    DontDestroyOnLoad(m_Instance as GameObject);
                }
            }

            return m_Instance;
        }
    }
    private void OnDestroy()
    {
        // Clears the cache only when the instance itself is destroyed, so a duplicate being
        // destroyed leaves the live instance in place.
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }
}
