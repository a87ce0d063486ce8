/*
 * Opens each size's level picker from the start screen and checks its locked level, its level 1
 * and the back and escape routes to level select.
 */
using UnityEngine;
using Xunit;

public class PickerTests
{
    [Theory]
    [InlineData(4, "curren", "Map44")]
    [InlineData(6, "curren66", "Map66")]
    [InlineData(8, "curren88", "Map88")]
    public void ALockedLevelDoesNothingAndLevelOneOpensItsGrid(int size, string currentKey, string grid)
    {
        Game game = new Game();
        game.OpenPicker(size);
        game.Said();
        game.Click("ButtonLock");
        // The locked button prints nothing and leaves the current-level key at 0; level 1 loads
        // the grid and sets that key to 1.
        Assert.Equal("", game.Said());
        Assert.Equal(0, PlayerPrefs.GetInt(currentKey));
        game.Click("Button1a");
        Assert.Contains("loaded scene " + grid + "\n", game.Said());
        Assert.Equal(1, PlayerPrefs.GetInt(currentKey));
    }

    [Theory]
    [InlineData(4)]
    [InlineData(6)]
    [InlineData(8)]
    public void BackAndEscapeReturnToLevelSelect(int size)
    {
        Game game = new Game();
        game.OpenPicker(size);
        game.Said();
        game.Click("ButtonBack");
        Assert.Contains("loaded scene level\n", game.Said());
        game.Click("Button" + size + size);
        game.Said();
        // Escape works like Back: both reload level select.
        game.Do("key escape");
        Assert.Contains("loaded scene level\n", game.Said());
    }
}
