/*
 * Drives a Game harness through grid levels of sizes 4, 6 and 8 by drawing the fixed level-one
 * path, clicking buttons and reading the scene-load log that Said returns, to check the Win and
 * Confirm overlays. Each test builds its own Game.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WinAndConfirmTests
{
    [Theory]
    [InlineData(4, "curren")]
    [InlineData(6, "curren66")]
    [InlineData(8, "curren88")]
    public void SolvingLevelOneLoadsWinWhichMarksItSolvedAndOpensLevelTwo(int size, string currentKey)
    {
        Game game = new Game();
        string path = Game.FixLevelOne(size);
        game.OpenGrid(size);
        // The result is discarded, so the assertion below reads only what Said returns after Draw.
        game.Said();
        game.Draw(path);
        Assert.Contains("loaded scene Win (additive)\n", game.Said());
        game.Click("Button");
        Assert.Contains("loaded scene level" + size + size + "\n", game.Said());
        Assert.True(game.Shows("Button1b") && game.Shows("Button2a"));
        game.Click("Button2a");
        Assert.Contains("loaded scene Map" + size + size + "\n", game.Said());
        // Solving level one sets the stored current level for this size to 2.
        Assert.Equal(2, PlayerPrefs.GetInt(currentKey));
    }

    [Fact]
    public void ConfirmLeavesForThePicker()
    {
        Game game = new Game();
        game.OpenGrid(6);
        game.Click("BackTexture");
        Assert.Contains("loaded scene Confirm (additive)\n", game.Said());
        game.Click("ButtonYes");
        Assert.Contains("loaded scene level66\n", game.Said());
    }

    // The "No" button lies over cell underNo and the path ends next to it: pressing No leaves the path as it was.
    [Theory]
    [InlineData(4, "3,3")]
    [InlineData(6, "5,4")]
    [InlineData(8, "6,5")]
    public void ConfirmResumesTheGridWithItsPathAndTimer(int size, string underNo)
    {
        Game game = new Game();
        string[] path = Game.FixLevelOne(size).Split(' ');
        // For example, if underNo sits at index 7, steps is 6, so seven cells are drawn, giving
        // six steps.
        int steps = Array.IndexOf(path, underNo) - 1;
        game.OpenGrid(size);
        game.Draw(string.Join(" ", path.Take(steps + 1)));
        game.Click("BackTexture");
        float timer = game.TimerWidth();
        game.Do("wait 2");
        // While Confirm is open the timer bar keeps its width.
        Assert.Equal(timer, game.TimerWidth());
        game.Click("ButtonNo");
        game.Do("wait 2");
        Assert.Equal(steps, game.PathSteps());
        // After No, the timer runs again and the bar narrows.
        Assert.True(game.TimerWidth() < timer);
        // Drawing the cell under No still extends the path, so the No click did not reach that
        // cell.
        game.Draw(underNo);
        Assert.Equal(steps + 1, game.PathSteps());
    }
}
