// Stand-in for the Unity player that hosts the game: the scene table (the scenes the scripts load by name),
// the blank placeholder art they load from Resources, and a console loop that reads commands and prints what happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
    // Starts the game afresh at its first scene, and shows the first frame.
    public static void Start()
    {
        Runtime.Reset();
        Runtime.Scenes["StartGame"] = new[] { typeof(Infor) };
        Runtime.Scenes["level"] = new[] { typeof(Level) };
        Runtime.Scenes["level44"] = new[] { typeof(Level44) };
        Runtime.Scenes["level66"] = new[] { typeof(Level66) };
        Runtime.Scenes["level88"] = new[] { typeof(Level88) };
        Runtime.Scenes["Map44"] = new[] { typeof(Camera), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(MAP44) };
        Runtime.Scenes["Map66"] = new[] { typeof(Camera), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(MAP66) };
        Runtime.Scenes["Map88"] = new[] { typeof(Camera), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(MAP88) };
        Runtime.Scenes["lost"] = new[] { typeof(AudioSource), typeof(Lost) };
        Runtime.Scenes["Win"] = new[] { typeof(Win) };
        Runtime.Scenes["Confirm"] = new[] { typeof(Confirm) };
        Runtime.Scenes["heilp"] = new Type[0];

        GameObject item = new GameObject("item");
        item.AddComponent(typeof(SpriteRenderer));
        Runtime.Assets["item"] = item;
        foreach (string sprite in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "99" })
        {
            Runtime.Assets["item" + sprite] = new Sprite { name = "item" + sprite };
        }
        foreach (string road in new[] { "bt", "bt2", "vat1nua", "vat1nua2", "cuoivat1nua", "cuoivat1nua2", "1tron1", "1tron2" })
        {
            Runtime.Assets["road/" + road] = new Texture2D { name = "road/" + road };
        }

        Runtime.Load("StartGame", false);
        Runtime.Frame();
    }

    // Carries out one command line: click X Y, move X Y, up, key escape, wait S, look.
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (string.Join(" ", words.Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? "N" : w)))
        {
            case "": break;
            case "click N N": Runtime.Click(Number(words[1]), Number(words[2])); break;
            case "move N N": Runtime.Move(Number(words[1]), Number(words[2])); break;
            case "up": Runtime.Up(); break;
            case "key escape": Runtime.Key(KeyCode.Escape); break;
            case "wait N": Runtime.Wait(Number(words[1])); break;
            case "look": Runtime.Look().ForEach(Runtime.Output.WriteLine); break;
            default: Runtime.Output.WriteLine("commands: click X Y | move X Y | up | key escape | wait S | look"); break;
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }
}
