// Starts the example's host anew and plays it with typed commands, keeping what it prints.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    readonly StringWriter output = new StringWriter();

    public Play(bool editor = false)
    {
        // The achievement counters are static and outlive a start of the host, as they outlive a scene load.
        foreach (var field in typeof(AchievementManager).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, field.FieldType == typeof(int) ? 0 : false);
        Console.SetOut(output);
        Host.Start(editor);
    }

    public static Play InGame(bool editor = false)
    {
        var play = new Play(editor);
        play.Run("wait 3", "click Start", "click Normal");
        return play;
    }

    public string Output => output.ToString();

    public string Run(params string[] commands)
    {
        var from = Output.Length;
        foreach (var command in commands) Host.Run(command);
        return Output.Substring(from);
    }

    // A run that scores score points and ends on the object tagged tag, then the two taps that reset it.
    public string Crash(int score, string tag = "obstacle")
    {
        var from = Output.Length;
        Run("tap");
        CurrentScore.IncreaseScore(score);
        Run("hit " + tag, "tap", "tap");
        return Output.Substring(from);
    }

    public static GameObject Find(string name) => GameObject.Find(name);

    public static SpriteRenderer Sprite(string name) => Find(name).GetComponent<SpriteRenderer>();
}
