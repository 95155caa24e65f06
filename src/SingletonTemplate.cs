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
    /// <summary>
    /// The first instance becomes Instance and, unless m_IsNeedDestroy is set, is kept across scene
    /// loads; a later duplicate destroys its own object.
    /// </summary>
    protected void Awake()
    {
        m_IsNeedDestroyRef = m_IsNeedDestroy;
        if (m_Instance != null && m_Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        m_Instance = this as T;
        if (m_IsNeedDestroy == false)
        {
            DontDestroyOnLoad(gameObject);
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
