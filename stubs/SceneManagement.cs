// Stand-in for the Unity engine: scenes that the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public record struct Scene(bool isLoaded);

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();

    public static void LoadScene(string sceneName)
    {
        var unloaded = Engine.live;
        Engine.live = new();
        Engine.Send(unloaded, "OnDestroy");
        scenes[sceneName]();
    }
}
