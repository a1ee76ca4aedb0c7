using System;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: loads the first scene, then runs one typed command a line and
/// prints the screen after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Play(args.Length > 0 ? args[0] : "Splash");
        Commands.Print();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Commands.Do(line);
            Commands.Print();
        }
    }
}
