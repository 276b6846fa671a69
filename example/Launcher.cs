using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's start: registers the scenes by build index (0 the hub, 1 the expedition) and loads the hub.
/// </summary>
public static class Launcher
{
    public static void Start()
    {
        Engine.Reset();
        Engine.RegisterScene(0, HubScene.Build);
        Engine.RegisterScene(1, ExpeditionScene.Build);
        SceneManager.LoadScene(0);
        Engine.Step();
    }
}
