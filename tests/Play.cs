/*
 * Drives the stub engine for the tests. Scene resets every writable static field in the game's
 * assembly, wipes preferences, registers the scenes and starts the named one, so each test begins
 * as a fresh launch. Do runs commands in order and returns all they printed. The other helpers
 * find objects by name, sample a scale over frames or compare within a tolerance.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene as a fresh start of the game would, and drives it with the example's commands.
/// </summary>
static class Play
{
    public static void Scene(string name, string playerName = null)
    {
        foreach (Type type in typeof(Global).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        PlayerPrefs.DeleteAll();
        if (playerName != null)
            PlayerPrefs.SetString("Name", playerName);
        Scenes.Register();
        Engine.Play(name);
    }

    public static void Match()
    {
        Scene("main_level");
        Do("wait 1.1", "click", "wait 3.5");
    }

    public static string Do(params string[] commands)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string command in commands)
                Commands.Do(command);
        }
        finally
        {
            // Restored in finally, so a failing command still gives the console back.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static Vector3 Scale(string name)
    {
        return Find(name).transform.localScale;
    }

    public static (float min, float max) Range(string name, float seconds)
    {
        float min = float.MaxValue, max = float.MinValue;
        // Runs seconds / Time.deltaTime whole frames and drops any fraction; if that comes to
        // zero, the result stays (MaxValue, MinValue).
        for (int frame = (int)(seconds / Time.deltaTime); frame > 0; frame--)
        {
            Engine.Frame();
            min = Math.Min(min, Scale(name).x);
            max = Math.Max(max, Scale(name).x);
        }
        return (min, max);
    }

    public static GameObject[] Balls()
    {
        return GameObject.FindGameObjectsWithTag("Balls");
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        // Passes when the vectors are less than 0.01 apart.
        Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
    }

    public static void Near(float expected, float actual, float within = 0.05f)
    {
        Assert.InRange(actual, expected - within, expected + within);
    }
}
