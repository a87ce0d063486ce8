/*
 * Plays grids through Game and checks the timer, path drawing, reset, sound and saved puzzles by
 * what they leave behind: scene loads, road textures, sprites and PlayerPrefs. FixLevelOne runs
 * before OpenGrid so that the grid opens on a known puzzle.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GridTests
{
    [Fact]
    public void TheTimerRunningOutLoadsLostWhoseButtonReturnsToThePicker()
    {
        Game game = new Game();
        game.OpenGrid(4);
        // At 0.02 s a frame, 25 s is 1250 frames; lost must load additively between 25 and 35 s.
        game.Do("wait 25");
        Assert.DoesNotContain("lost", game.Said());
        game.Do("wait 10");
        Assert.Contains("loaded scene lost (additive)\n", game.Said());
        game.Click("Button");
        Assert.Contains("loaded scene level44\n", game.Said());
    }

    [Fact]
    public void ThePathStartsOnlyOnNumberOne()
    {
        Game game = new Game();
        Game.FixLevelOne(4);
        game.OpenGrid(4);
        // Only a stroke that starts at 1,1, where the solving path starts, draws a step.
        game.Draw("1,2 1,3");
        Assert.Equal(0, game.PathSteps());
        game.Draw("1,1 1,2");
        Assert.Equal(1, game.PathSteps());
    }

    [Fact]
    public void ThePathGrowsOnlyToAnAdjacentCellAndStepsBack()
    {
        Game game = new Game();
        Game.FixLevelOne(4);
        game.OpenGrid(4);
        // 2,3 is diagonal to the end at 1,2, so one step stays; the next stroke extends from the
        // end, 1,1 already on the path adds nothing, and re-entering the previous cell removes a
        // step.
        game.Draw("1,1 1,2 2,3 1,4");
        Assert.Equal(1, game.PathSteps());
        game.Draw("2,2 2,1 1,1");
        Assert.Equal(3, game.PathSteps());
        game.Draw("2,2");
        Assert.Equal(2, game.PathSteps());
        game.Draw("1,2 1,1");
        Assert.Equal(0, game.PathSteps());
    }

    [Fact]
    public void FillingTheGridWithTheNumbersOutOfOrderIsNoWin()
    {
        Game game = new Game();
        Game.FixLevelOne(4);
        game.OpenGrid(4);
        game.Said();
        // All 16 cells are covered in 15 steps but out of the solving order, so Win must not load.
        game.Draw("1,1 2,1 2,2 1,2 1,3 1,4 2,4 2,3 3,3 3,4 4,4 4,3 4,2 3,2 3,1 4,1");
        Assert.Equal(15, game.PathSteps());
        Assert.DoesNotContain("Win", game.Said());
    }

    [Theory]
    [InlineData(4)]
    [InlineData(6)]
    [InlineData(8)]
    public void ResetClearsThePathAndKeepsOneSetOfCells(int size)
    {
        Game game = new Game();
        string[] path = Game.FixLevelOne(size).Split(' ');
        game.OpenGrid(size);
        int sprites = game.Look().Count(l => l.StartsWith("sprite "));
        game.Draw(string.Join(" ", path.Take(3)));
        game.Click("reSetRoad");
        Assert.Equal(0, game.PathSteps());
        // Equal sprite counts show that reset makes no second set of cells.
        Assert.Equal(sprites, game.Look().Count(l => l.StartsWith("sprite ")));
        game.Draw(string.Join(" ", path.Take(2)));
        Assert.Equal(1, game.PathSteps());
    }

    [Theory]
    [InlineData(4)]
    [InlineData(6)]
    [InlineData(8)]
    public void ThePathIsDrawnInPurple(int size)
    {
        Game game = new Game();
        string path = Game.FixLevelOne(size);
        game.OpenGrid(size);
        game.Draw(string.Join(" ", path.Split(' ').Take(3)));
        Assert.Equal(2, game.PathSteps());
        // The check expects 128/255, about 0.502, for red and blue, as the GUI stub prints the
        // tint.
        Assert.All(game.Look().Where(l => l.StartsWith("texture road/")), l => Assert.Contains(" tinted (" + 128 / 255f + ", 0, " + 128 / 255f + ") at ", l));
    }

    [Fact]
    public void TheSoundButtonToggles()
    {
        Game game = new Game();
        game.OpenGrid(4);
        game.Click("SoundOn");
        Assert.True(game.Shows("SoundOff") && AudioListener.pause);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        game.Click("SoundOff");
        Assert.True(game.Shows("SoundOn") && !AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void ALevelKeepsItsPuzzleWhenOpenedAgain()
    {
        Game game = new Game();
        game.OpenGrid(6);
        string puzzle = PlayerPrefs.GetString("saveroad661");
        string numbersAndWalls = game.NumbersAndWalls();
        // 50 s outruns the timer; the lost button returns to the picker and Button1a reopens level
        // 1, which must reuse the saved puzzle.
        game.Do("wait 50");
        game.Click("Button");
        game.Click("Button1a");
        Assert.Equal(puzzle, PlayerPrefs.GetString("saveroad661"));
        Assert.Equal(numbersAndWalls, game.NumbersAndWalls());
    }
}
