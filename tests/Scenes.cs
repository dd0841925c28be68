using UnityEngine;
using Xunit;

// Runs the host's commands on its scenes, and finds the components that it joined.
static class Scenes
{
    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Equal("", Player.Run(command));
        }
    }

    public static T Get<T>(string name = null) where T : Component
    {
        return GameObject.Find(name ?? typeof(T).Name).GetComponent<T>();
    }
}
