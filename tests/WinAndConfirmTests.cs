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
        game.Said();
        game.Draw(path);
        Assert.Contains("loaded scene Win (additive)\n", game.Said());
        game.Click("Button");
        Assert.Contains("loaded scene level" + size + size + "\n", game.Said());
        Assert.True(game.Shows("Button1b") && game.Shows("Button2a"));
        game.Click("Button2a");
        Assert.Contains("loaded scene Map" + size + size + "\n", game.Said());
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

    [Fact]
    public void ConfirmResumesTheGridWithItsPathAndTimer()
    {
        Game game = new Game();
        Game.FixLevelOne(4);
        game.OpenGrid(4);
        game.Draw("1,1 1,2");
        game.Click("BackTexture");
        float timer = game.TimerWidth();
        game.Do("wait 2");
        Assert.Equal(timer, game.TimerWidth());
        game.Click("ButtonNo");
        Assert.Equal(1, game.PathSteps());
        game.Do("wait 2");
        Assert.True(game.TimerWidth() < timer);
        game.Draw("1,3");
        Assert.Equal(2, game.PathSteps());
    }
}
