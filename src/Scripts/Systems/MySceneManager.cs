using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes by build index (0 the hub, 1 the expedition).
/// </summary>
public class MySceneManager : MonoBehaviour
{
    private static MySceneManager _instance;
    public static MySceneManager Instance => _instance;

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void LoadScene(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }
}
