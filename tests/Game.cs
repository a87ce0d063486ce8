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
        // The output writer is set before Start, so what the first frame prints goes into this
        // game's writer.
        Runtime.Output = output;
        Player.Start();
    }

    // What the game printed since the last call; a script's error fails the test.
    public string Said()
    {
        // read counts the characters already handed out, so each call returns only the new text.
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
        // The trailing " at " keeps one style from matching another that it begins, as Button1
        // would match Button1a.
        return Look().Any(l => l.StartsWith("button " + style + " at "));
    }

    // Presses the middle of the button drawn with that style for a frame, as a finger does, and lets go there,
    // then lets one more frame show what the click did.
    public void Click(string style)
    {
        string button = Look().First(l => l.StartsWith("button " + style + " at "));
        float[] rect = Numbers(button);
        // For a rect (100, 40, 80, 20) this gives "140 50". It is written invariant so Number
        // parses it.
        string middle = FormattableString.Invariant($"{rect[0] + rect[2] / 2} {rect[1] + rect[3] / 2}");
        Do("move " + middle);
        Do("click " + middle);
        // One frame step lets the click be drawn and handled before the next look.
        Do(FormattableString.Invariant($"wait {Runtime.FrameStep}"));
    }

    // Opens the level picker of a size from the start screen.
    public void OpenPicker(int size)
    {
        Click("ramdomFreeMode");
        Click("Button" + size + size);
    }

    // Opens level 1 of a size from the start screen.
    public void OpenGrid(int size)
    {
        OpenPicker(size);
        Click("Button1a");
    }

    // Fixes level 1's puzzle of a size under the keys the grid saves it with, and returns a path that solves it.
    public static string FixLevelOne(int size)
    {
        if (size == 4)
        {
            PlayerPrefs.SetString("saveroad1", "1-1-1-1-3-2-2-3-3-4-1");
            return "1,1 1,2 1,3 1,4 2,4 2,3 2,2 2,1 3,1 3,2 3,3 3,4 4,4 4,3 4,2 4,1";
        }
        if (size == 6)
        {
            PlayerPrefs.SetInt("saveroad66GetRoad1", 1);
            PlayerPrefs.SetString("saveroad661", "1-3-5-1-6-1-3-4-4-6-6-5-3-4-1-1-2");
            return "3,5 3,6 2,6 1,6 1,5 2,5 2,4 1,4 1,3 2,3 3,3 4,3 4,4 4,5 4,6 5,6 6,6 6,5 5,5 5,4 5,3 6,3 6,2 6,1 5,1 4,1 4,2 3,2 3,1 2,1 1,1 1,2";
        }
        // Any size other than 4 or 6 sets the 8×8 puzzle.
        PlayerPrefs.SetInt("saveroad88GetRoad1", 1);
        PlayerPrefs.SetString("saveroad881", "1-6-7-3-5-1-2-1-5-3-8-8-8-5-6-5-3-8-5-7-1-6-1-3-1");
        return "6,7 5,7 4,7 3,7 3,6 3,5 3,4 3,3 3,2 2,2 1,2 1,3 2,3 2,4 2,5 1,5 1,6 1,7 2,7 2,8 3,8 4,8 5,8 6,8 7,8 8,8 8,7 8,6 7,6 6,6 5,6 4,6 4,5 4,4 4,3 5,3 5,4 6,4 6,5 7,5 8,5 8,4 8,3 8,2 8,1 7,1 7,2 7,3 6,3 6,2 6,1 5,1 5,2 4,2 4,1 3,1";
    }

    // Moves the held mouse over cell (row, col) of the grid, row 1 at the bottom, where the grid's blank sprites stand.
    public void Move(int row, int col)
    {
        List<float[]> cells = Look().Where(l => l.StartsWith("sprite item0 at ")).Select(Numbers).ToList();
        // Cells are located only by blank item0 sprites, so a column or row with no blank sprite
        // is skipped and the indices after it shift.
        float[] xs = cells.Select(c => c[0]).Distinct().OrderBy(x => x).ToArray();
        // Descending order gives row 1 the largest y.
        float[] ys = cells.Select(c => c[1]).Distinct().OrderByDescending(y => y).ToArray();
        Do(FormattableString.Invariant($"move {xs[col - 1]} {ys[row - 1]}"));
    }

    // Draws a stroke through cells written "row,col row,col ...", then lets the button go.
    public void Draw(string path)
    {
        // Split drops empty entries, so extra spaces between cells are harmless.
        foreach (string cell in path.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] at = cell.Split(',');
            Move(int.Parse(at[0]), int.Parse(at[1]));
        }
        Do("up");
    }

    // Steps of the path on screen: Drawling draws one road texture a step.
    public int PathSteps()
    {
        return Look().Count(l => l.StartsWith("texture road/"));
    }

    // The width of the timer's bar, which shrinks as time runs.
    public float TimerWidth()
    {
        return Numbers(Look().First(l => l.StartsWith("texture timerBlue at ")))[2];
    }

    // The grid's number and wall sprites where they stand, in order.
    public string NumbersAndWalls()
    {
        // The lines are sorted so the result does not depend on draw order.
        return string.Join("\n", Look().Where(l => l.StartsWith("sprite item") && !l.StartsWith("sprite item0 ")).Order());
    }

    static float[] Numbers(string line)
    {
        // This reads from the last " at (", so "button B at (10, 20, 30, 40)" gives 10, 20, 30 and
        // 40: left, top, width and height.
        return line.Substring(line.LastIndexOf(" at (") + 5).TrimEnd(')').Split(", ").Select(float.Parse).ToArray();
    }
}
