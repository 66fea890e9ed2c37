/*
 * Plays stages six to eleven through the Game wrapper and checks printed lines, which objects
 * show, saved values and the GameManager counters. Each test starts its own Game at one stage,
 * sometimes with saved values such as RemoveAds or HowManyUnlocked. Game.Play returns only the
 * text printed by its own commands, while Game.Output holds everything since the Game was built,
 * so lines printed on start are read from Output.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Xunit;

/// <summary>Stages six to eleven.</summary>
public class LaterStageTests
{
    [Fact]
    public void StageSixIronsEightClothes()
    {
        using var game = new Game("SceneSix");
        // Without RemoveAds saved, opening the stage shows interstitial 2 before any command runs.
        Assert.Contains("ad: interstitial 2", game.Output);
        game.Play("drag UnpressedClothes/Shirt IroningBoard", "drop");
        Assert.Contains("sound: Spray", game.Play("drag SprayBottle IroningBoard/Shirt", "wait 0.1"));
        Assert.True(game.Shows("SprayAnimation"));
        // A second clothe dragged onto the occupied board ends up back among the unpressed
        // clothes, not on the board.
        game.Play("drop", "drag Pants IroningBoard", "drop");
        Assert.True(game.Shows("UnpressedClothes/Pants") && !game.Shows("IroningBoard/Pants"));
        game.Play("drag Iron IroningBoard/Shirt", "wait 1");
        Assert.True(game.Shows("Iron/Steam"));
        Assert.Contains("Nicely done! On to the Next Clothe", game.Play("drop"));
        Assert.False(game.Shows("IroningBoard/Shirt/Shirt"));
        // Ironed again during the wait, the done clothe is not scored twice.
        game.Play("drag Iron IroningBoard/Shirt", "drop");
        // The success sound comes only after the one-second wait, once per clothe, and then the
        // board and the bar cursor are cleared for the next one.
        Assert.Contains("sound: SuccessSound", game.Play("wait 1"));
        Assert.Equal(7, game.Manager.TotalObjectsInSceneSix);
        Assert.False(game.Shows("IroningBoard/Shirt"));
        Assert.Equal(0, game["BarCursor"].transform.localPosition.x);
        // Each of the seven other clothes is moved onto the board, ironed for one second and given
        // its one-second wait.
        game.Play(Game.Each("drag UnpressedClothes/{0} IroningBoard;drop;drag Iron IroningBoard/{0};wait 1;drop;wait 1", "Pants", "Dress", "Skirt", "Blouse", "Jeans", "Apron", "Napkin"));
        Assert.False(game.Shows("SprayAnimation"));
        Assert.True(game.Shows("NextStageButton"));
        Assert.Contains("menu: SceneSevenDialog", game.Play("tap NextStageButton"));
        Assert.Equal(8, game.Manager.TotalObjectsInSceneSix);
    }

    [Fact]
    public void IronHeldToTheEndBurnsTheClotheAndStartsItAgain()
    {
        using var game = new Game("SceneSix", "RemoveAds=1");
        Assert.DoesNotContain("ad:", game.Output);
        // With RemoveAds saved no interstitial prints, and an iron held 3.1 seconds burns the
        // dress.
        game.Play("drag Dress IroningBoard", "drop", "drag Iron IroningBoard/Dress", "wait 3.1");
        Assert.Contains("Clothe has burned.", game.Play("drop"));
        Assert.True(game.Shows("IroningBoard/Dress/Burn"));
        Assert.Contains("sound: ErrorSound", game.Play("wait 1"));
        // One second after the burn, the error sound plays, the report shows, the dress is shown
        // unburnt and the cursor is back at 0, so it can be ironed again.
        Assert.True(game.Shows("BurntReport") && game.Shows("IroningBoard/Dress/Dress") && !game.Shows("IroningBoard/Dress/Burn"));
        Assert.Equal(0, game["BarCursor"].transform.localPosition.x);
        game.Play("drag Iron IroningBoard/Dress", "wait 1", "drop", "wait 1");
        Assert.Equal(7, game.Manager.TotalObjectsInSceneSix);
    }

    [Fact]
    public void StageSevenFoldsThroughItsStates()
    {
        using var game = new Game("SceneSeven");
        Assert.Contains("sound: ClothesFolding", game.Play("tap Shirt1"));
        Assert.True(game.Shows("Shirt2") && !game.Shows("Shirt1"));
        // The back key does not leave the stage, and Pants3, the last fold, opens SceneEight.
        game.Play("back", "tap Shirt2", "tap Shirt3", "tap Pants1", "tap Pants2");
        Assert.Equal("SceneSeven", game.Menu);
        Assert.Contains("menu: SceneEight", game.Play("tap Pants3"));
    }

    [Fact]
    public void StageEightFillsSixOutlines()
    {
        using var game = new Game("SceneEight");
        game.Play(Game.Each("drag ObjectsOnTable/{0} BasketClothes/{0};drop", "Shirt", "Pants", "Dress", "Socks", "Cap", "Scarf"));
        Assert.Equal(255, game["BasketClothes/Cap"].GetComponent<Image>().color.a);
        Assert.Contains("menu: SceneNineDialog", game.Play("tap NextStageButton"));
        Assert.Equal(6, game.Manager.TotalObjectsInSceneEight);
    }

    [Fact]
    public void StageNineBedsTheToysAndRevealsTheCollectedOnes()
    {
        using var game = new Game("SceneNine", "Doll=1");
        // A toy saved as collected is shown at alpha 255, while one not collected stays below 1.
        Assert.Equal(255, game["Doll"].GetComponent<Image>().color.a);
        Assert.True(game["Drum"].GetComponent<Image>().color.a < 1);
        game.Play(Game.Each("drag BasketToys/{0} ToySlots/{0};drop", "Teddy", "Ball", "Duck", "Train", "Kite"));
        // One second after Next the Boat shows while the Car stays hidden; 5 more seconds bring
        // the Robot, and 2.5 more the next dialog.
        game.Play("tap NextStageButton", "wait 1");
        Assert.True(game.Shows("Boat") && !game.Shows("Car") && !game.Shows("NextStageButton"));
        game.Play("wait 5");
        Assert.True(game.Shows("Robot"));
        Assert.Contains("menu: SceneTenDialog", game.Play("wait 2.5"));
        Assert.Equal(5, game.Manager.TotalObjectsInSceneNine);
    }

    [Fact]
    public void StageTenMatchesFifteenPairsAndUnlocksTheNextToy()
    {
        using var game = new Game("SceneTen", "HowManyUnlocked=2");
        // A third tile tapped while a mismatch is on show stays face down.
        game.Play("tap Tiles/Tile1", "tap Tiles/Tile2", "tap Tiles/Tile16");
        Assert.False(game.Shows("TileBacks/Tile1") || game.Shows("TileBacks/Tile2"));
        Assert.True(game.Shows("TileBacks/Tile16"));
        game.Play("wait 0.3");
        Assert.True(game.Shows("TileBacks/Tile1") && game.Shows("TileBacks/Tile2"));
        var commands = new List<string>();
        // Tile i pairs with tile i+15, Tile1 with Tile16 say, and the face-up tile is tapped a
        // second time before its partner.
        for (int i = 1; i <= 15; i++) commands.AddRange(new[] { "tap Tiles/Tile" + i, "tap Tiles/Tile" + i, "tap Tiles/Tile" + (i + 15) });
        game.Play(commands.ToArray());
        // Matching all fifteen pairs raises HowManyUnlocked from 2 to 3 and shows the Dart in the
        // unlocked dialog.
        Assert.Equal(3, UnityEngine.PlayerPrefs.GetInt("HowManyUnlocked"));
        Assert.True(game.Shows("unlockedDialog/Dart") && !game.Shows("unlockedDialog/Car") && game.Shows("Blacklayer"));
        Assert.Contains("menu: SceneEleven", game.Play("tap NextStageButton"));
        Assert.Equal(15, game.Manager.TotalObjectsInSceneTen);
    }

    [Fact]
    public void StageElevenUnlocksTheToyAsksOnceToRateAndKeepsTheToy()
    {
        using var game = new Game("SceneEleven", "HowManyUnlocked=6");
        Assert.Contains("sound: Sparkle", game.Play("tap ButtonToUnlock", "wait 0.1"));
        Assert.Equal(255, game["Robot"].GetComponent<Image>().color.a);
        Assert.True(game.Shows("p6"));
        game.Play("wait 4");
        // Four seconds after the unlock, the rate-us message replaces the Next button and p6
        // hides.
        Assert.True(game.Shows("RateUsMessage") && !game.Shows("NextStageButton") && !game.Shows("p6"));
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.laundry", game.Play("tap RateButton"));
        Assert.Contains("menu: SceneElevenDialog", game.Play("tap NextStageButton"));

        // Restart keeps the prefs file, unlike the constructor, which deletes it, so the unlocked
        // Robot shows in stage one's room and the rate-us prompt does not come again.
        game.Restart("SceneOne");
        Assert.True(game.Shows("ToysInRoom/Robot"));
        game.Restart("SceneEleven");
        game.Play("tap ButtonToUnlock", "wait 0.2");
        Assert.True(game.Shows("NextStageButton"));
        game.Play("wait 5");
        Assert.False(game.Shows("RateUsMessage"));
    }
}
