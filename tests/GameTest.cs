using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene, cleared PlayerPrefs and the clock at 0, and drives the game
/// through the start's own commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter Output = new StringWriter();
    private readonly TextWriter m_Console = Console.Out;

    protected GameTest()
    {
        Engine.Reset();
        Console.SetOut(Output);
    }

    public void Dispose()
    {
        Console.SetOut(m_Console);
    }

    protected static void Start(string scene, params string[] commands)
    {
        Scenes.Start(scene);
        Run(commands);
    }

    protected static void Run(params string[] commands)
    {
        Array.ForEach(commands, Program.Run);
    }

    protected static string Scene() => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The active object of that name, or null when it is hidden or gone.
    /// </summary>
    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static string Text(string name) => Find(name).GetComponent<Text>().text;

    protected static string Position(string name) => Find(name).transform.position.ToString();
}
