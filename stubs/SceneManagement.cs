// Stand-in for the Unity engine: scenes that the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();

    public static void LoadScene(string sceneName)
    {
        Engine.live.Clear();
        scenes[sceneName]();
    }
}
