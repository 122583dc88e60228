using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program afresh through the player's driver, with cleared PlayerPrefs, and
/// fails if the game raised an exception.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();
    protected readonly Driver driver;

    // statics that a run changes (upgraded rewards, sign-in, removed ads), as the program starts with them
    static readonly Dictionary<FieldInfo, object> startValues = new Dictionary<FieldInfo, object>();

    static GameTest()
    {
        // Const fields are skipped because SetValue cannot write a literal field.
        foreach (Type type in new[] { typeof(ConstantScript), typeof(Fire), typeof(GooglePlayCenterWrapper), typeof(ConsoliGSSUtills) })
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !typeof(Delegate).IsAssignableFrom(field.FieldType))
                    startValues[field] = field.GetValue(null);
    }

    protected GameTest()
    {
        foreach (KeyValuePair<FieldInfo, object> start in startValues)
            start.Key.SetValue(null, start.Value is ICollection ? Activator.CreateInstance(start.Value.GetType()) : start.Value);
        // The console is redirected before the driver is created, so output printed during
        // start-up is captured too.
        Console.SetOut(printed);
        driver = new Driver();
        // This fixed seed makes every random draw after start-up the same in every run.
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        // The console is restored first, so a failing assertion does not write into the discarded
        // buffer.
        Console.SetOut(console);
        Assert.Empty(Engine.errors);
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
            driver.Run(command);
    }

    /// <summary>What was printed since the last call.</summary>
    protected string Printed()
    {
        string text = printed.ToString();
        // Clearing the buffer makes each call return only output that is new since the last call.
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected GameObject Find(string path)
    {
        GameObject found = driver.Find(path);
        Assert.True(found != null, "nothing at " + path);
        return found;
    }

    protected T Get<T>(string path)
    {
        return Find(path).GetComponent<T>();
    }

    protected bool Shown(string path)
    {
        // Unlike Find, a missing object gives false here rather than failing the test.
        GameObject found = driver.Find(path);
        return found != null && found.activeInHierarchy;
    }

    protected string Sprite(string path)
    {
        return Get<Image>(path).sprite.name;
    }

    protected string TextOf(string path)
    {
        return Get<Text>(path).text;
    }

    protected static int Coins
    {
        get { return PlayerPrefs.GetInt(ConstantScript.k_Total_Coins, 0); }
        set { PlayerPrefs.SetInt(ConstantScript.k_Total_Coins, value); }
    }
}
