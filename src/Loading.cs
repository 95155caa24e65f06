using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lives across scenes and opens the scene it is given by name.
/// </summary>
public class Loading : SingletonTemplate<Loading>
{
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
