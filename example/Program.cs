/*
 * The console host: starts the game and reads one command a line from standard input until its
 * end or quit. Commands: load <Scene>, tap <path>, wait <seconds>, back, anim <path>,
 * show <path>, prefs, quit.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        Engine.Step();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            if (words[0] == "quit") break;
            try
            {
                Run(words[0], words.Length > 1 ? words[1] : null);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    static void Run(string command, string argument)
    {
        switch (command)
        {
            case "load": Host.Load(Need(command, argument)); break;
            case "tap": Host.Tap(Need(command, argument)); break;
            case "wait": Host.Wait(float.Parse(Need(command, argument), CultureInfo.InvariantCulture)); break;
            case "back": Host.Back(); break;
            case "anim": Host.Anim(Need(command, argument)); break;
            case "show": Host.Show(Need(command, argument)); break;
            case "prefs": Host.Prefs(); break;
            default: throw new ArgumentException("unknown command " + command);
        }
    }

    static string Need(string command, string argument)
    {
        return argument ?? throw new ArgumentException(command + " needs an argument");
    }
}
