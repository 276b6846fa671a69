using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Starts the game as `dotnet run --project example` does and plays it with the same typed commands.
/// The console is captured; an error printed by the game fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// The real console is kept so Dispose can restore it.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        // Output is redirected before Launcher.Start, so startup errors and sounds are captured
        // too.
        Console.SetOut(Output);
        Launcher.Start();
    }

    public void Dispose()
    {
        // The console is restored before asserting, so a failure does not leave later tests
        // writing into this test's buffer.
        Console.SetOut(console);
        Assert.True(Engine.Errors == 0, Output.ToString());
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Commands.Execute(command);
    }

    /// <summary>
    /// Summons the units with the Hexer's direct summon buttons, lets the Hexer finish talking and closes its overlay.
    /// </summary>
    protected static void Summon(params string[] units)
    {
        // The three-second wait lets the overlay open before its buttons are clicked.
        Do("click Hexer", "wait 3");
        foreach (string unit in units)
            Do("click Summon " + unit);
        Do("wait 6", "click Hexer Close");
    }

    protected static GameObject Find(string name, int index = 1)
    {
        return Commands.Find(name, index);
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<TMP_Text>().text;
    }

    protected static Sprite Sprite(string name)
    {
        return Find(name).GetComponent<Image>().sprite;
    }
}
