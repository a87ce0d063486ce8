/*
 * Checks the start screen and level select: which buttons show, which scene each loads, and the
 * size recorded under currenlevel.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartButtonOpensLevelSelect()
    {
        Game game = new Game();
        game.Click("ramdomFreeMode");
        Assert.Contains("loaded scene level\n", game.Said());
        Assert.True(game.Shows("Button44") && game.Shows("Button66") && game.Shows("Button88") && game.Shows("help"));
    }

    [Theory]
    [InlineData(4)]
    [InlineData(6)]
    [InlineData(8)]
    public void LevelSelectOpensThePickerOfASizeAndRecordsIt(int size)
    {
        Game game = new Game();
        game.OpenPicker(size);
        Assert.Contains("loaded scene level" + size + size + "\n", game.Said());
        // The size is stored as 4, 6 or 8 under currenlevel, the key Confirm reads in Start.
        Assert.Equal(size, PlayerPrefs.GetInt("currenlevel"));
    }

    [Fact]
    public void HelpOpensTheHelpScene()
    {
        Game game = new Game();
        game.Click("ramdomFreeMode");
        game.Click("help");
        // The help scene has no components, so only its load line shows that it opened.
        Assert.Contains("loaded scene heilp\n", game.Said());
    }

    [Fact]
    public void EscapeOnLevelSelectReturnsToTheStartScreen()
    {
        Game game = new Game();
        game.Click("ramdomFreeMode");
        game.Said();
        game.Do("key escape");
        Assert.Contains("loaded scene StartGame\n", game.Said());
    }
}
