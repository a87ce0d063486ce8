using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the Player's commands, clicking where the scripts draw their buttons, and reads what it prints.
class Game
{
    readonly StringWriter output = new StringWriter();
    int read;

    public Game()
    {
        Runtime.Output = output;
        Player.Start();
    }

    // What the game printed since the last call; a script's error fails the test.
    public string Said()
    {
        string said = output.ToString().Substring(read);
        read += said.Length;
        Assert.DoesNotContain("error", said);
        return said;
    }

    public void Do(string command)
    {
        Player.Run(command);
    }

    public List<string> Look()
    {
        return Runtime.Look();
    }

    public bool Shows(string style)
    {
        return Look().Any(l => l.StartsWith("button " + style + " at "));
    }

    public void Click(string style)
    {
        string button = Look().First(l => l.StartsWith("button " + style + " at "));
        float[] rect = Numbers(button);
        Do(FormattableString.Invariant($"click {rect[0] + rect[2] / 2} {rect[1] + rect[3] / 2}"));
    }

    // Opens level 1 (or a later open one) of a size, from the start screen.
    public void OpenGrid(int size, int level = 1)
    {
        Click("ramdomFreeMode");
        Click("Button" + size + size);
        Click("Button" + level + "a");
    }

    // Moves the held mouse over cell (row, col) of the grid, row 1 at the bottom, where the grid's blank sprites stand.
    public void Move(int row, int col)
    {
        List<float[]> cells = Look().Where(l => l.StartsWith("sprite item0 at ")).Select(Numbers).ToList();
        float[] xs = cells.Select(c => c[0]).Distinct().OrderBy(x => x).ToArray();
        float[] ys = cells.Select(c => c[1]).Distinct().OrderByDescending(y => y).ToArray();
        Do(FormattableString.Invariant($"move {xs[col - 1]} {ys[row - 1]}"));
    }

    // Draws the path through cells written "row,col row,col ...".
    public void Draw(string path)
    {
        foreach (string cell in path.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] at = cell.Split(',');
            Move(int.Parse(at[0]), int.Parse(at[1]));
        }
    }

    // Steps of the path on screen: Drawling draws one road texture a step.
    public int PathSteps()
    {
        return Look().Count(l => l.StartsWith("texture road/"));
    }

    static float[] Numbers(string line)
    {
        return line.Substring(line.LastIndexOf(" at (") + 5).TrimEnd(')').Split(", ").Select(float.Parse).ToArray();
    }
}
