using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The EventBus and the engine's scene are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene: loading one destroys what the last test left.
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene(0);
    }

    // Runs the engine's loop for this many frames at 50 frames a second.
    protected static void Run(int frames)
    {
        for (int frame = 0; frame < frames; frame++)
        {
            PlayerLoop.RunFrame(0.02f);
        }
    }

    // Listens for T in place of the parts of the game that are not in this project.
    protected static List<T> Hear<T>()
    {
        List<T> heard = new List<T>();
        EventBus.Subscribe<T>(heard.Add);
        return heard;
    }
}
