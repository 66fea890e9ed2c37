/*
 * Drives single stages of the game through the Game harness by feeding it text commands (tap, drag
 * then drop, wait in seconds). Each test then checks what is shown, what the output log reports
 * (sounds, menus, ads) and the counters on game.Manager. Each test opens one scene, sometimes with
 * a settings string such as "Car=1" or "RemoveAds=1", and disposes it through using. Game.Each
 * fills a "{0}" template once per name, and each template here holds a drag and a drop joined by a
 * semicolon. The theory sets a 4:3 aspect ratio under a comma-decimal culture and restores the
 * culture in finally.
 */
using System.Collections.Generic;
using System.Globalization;
using Xunit;

/// <summary>Stages one, three, four and five, and each stage's 4:3 layout.</summary>
public class StageTests
{
    [Fact]
    public void StageOneSortsSixteenItemsIntoTheirBaskets()
    {
        using var game = new Game("SceneOne");
        Assert.True(game.Shows("StarObjectiveMessage"));
        game.Play(Game.Each("drag {0} PurpleBasketFront;drop", "Monkey", "Ball", "Teddy", "Blocks", "Train", "Kite", "Duck", "Yoyo"));
        Assert.True(game.Shows("PurpleBasketToys/Yoyo") && !game.Shows("ToysInRoom/Yoyo"));
        game.Play(Game.Each("drag {0} YellowBasketFront;drop", "WhitePants", "PinkShirt", "BlueJeans", "RedDress", "Socks", "Hat", "Scarf"));
        // After seven of the eight clothes the button is still hidden; only the eighth, Sweater,
        // brings it up.
        Assert.False(game.Shows("NextStageButton"));
        game.Play(Game.Each("drag {0} YellowBasketFront;drop", "Sweater"));
        Assert.True(game.Shows("NextStageButton"));
        Assert.Contains("menu: SceneTwoDialog", game.Play("tap NextStageButton"));
        // 16 is the eight toys plus the eight clothes dropped above.
        Assert.Equal(16, game.Manager.TotalObjectsInSceneOne);
    }

    [Fact]
    public void StageOneCountsEachAcceptedItemOnceAndShowsCollectedToys()
    {
        // With "Car=1" in the settings, Car is shown in the room and Boat is not.
        using var game = new Game("SceneOne", "Car=1");
        Assert.True(game.Shows("ToysInRoom/Car") && !game.Shows("ToysInRoom/Boat"));
        // Monkey fits the purple basket, but PinkShirt does not, so it stays visible and never
        // joins the yellow basket's group.
        game.Play("drag Monkey PurpleBasketFront", "drop", "drag PinkShirt PurpleBasketFront", "drop");
        Assert.Equal(15, game.Manager.TotalObjectsInSceneOne);
        Assert.True(game.Shows("PinkShirt") && !game.Shows("YellowBasketClothes/PinkShirt"));
    }

    /// <summary>
    /// Builds the washing sequence: tap the closed door, put eleven clothes in the drum, tap the
    /// open door and the closed tray, pour the bottle into the open tray, then wait 2.5 seconds.
    /// </summary>
    static string[] Wash()
    {
        var commands = new List<string> { "tap DoorClosedSprite" };
        commands.AddRange(Game.Each("drag Cloth{0} InnerSection;drop", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11"));
        commands.AddRange(new[] { "tap DoorOpenSprite", "tap TrayClosedSprite", "drag Bottle TrayOpenSprite", "drop", "wait 2.5" });
        return commands.ToArray();
    }

    [Fact]
    public void StageThreeWashesAndOpensStageFourAfterTheClock()
    {
        using var game = new Game("SceneThree");
        Assert.Contains("ad: interstitial 1", game.Output);
        string washed = game.Play(Wash());
        Assert.Contains("sound: Placingsound", washed);
        Assert.Contains("sound: SoapPouring", washed);
        Assert.True(game.Manager.IsLaundryAdded && game.Manager.IsPowderAdded && game.Shows("DoorWithClothes") && game.Shows("WashingPowder"));
        // After the wait the bottle rests at the target of its second TweenPosition, and its
        // ToolController is enabled again.
        Assert.Equal(game["Bottle"].transform.localPosition, game["Bottle"].GetComponents<TweenPosition>()[1].to);
        Assert.True(game["Bottle"].GetComponent<ToolController>().enabled);
        // The machine sound is absent 0.9 seconds after the red button and present at 1.0.
        Assert.DoesNotContain("WashingMachineRunning", game.Play("tap WaterLever", "tap RedButtonSprite", "wait 0.9"));
        Assert.Contains("sound: WashingMachineRunning", game.Play("wait 0.1"));
        Assert.True(game["WashingMachine"].GetComponent<TweenRotation>().enabled);
        // The clock shows after 10 seconds of running, but the menu is still SceneThree; it
        // changes to SceneFour 3 seconds later, with every step flag cleared.
        game.Play("wait 9");
        Assert.True(game.Shows("Clock"));
        Assert.Equal("SceneThree", game.Menu);
        Assert.Contains("menu: SceneFour", game.Play("wait 3"));
        Assert.False(game.Manager.IsLaundryAdded || game.Manager.IsPowderAdded || game.Manager.IsWaterLeverPressed || game.Manager.IsOnButtonPressed);
        // 11 matches the eleven clothes put in by Wash.
        Assert.Equal(11, game.Manager.TotalObjectsInSceneThree);
    }

    [Fact]
    public void StageThreeWantsLaundryPowderAndLeverBeforeTheOnButton()
    {
        using var game = new Game("SceneThree", "RemoveAds=1");
        Assert.DoesNotContain("ad:", game.Output);
        // The button is tapped before laundry, powder or lever, so nothing changes.
        game.Play("tap RedButtonSprite");
        Assert.True(game.Shows("RedButtonSprite") && !game.Manager.IsOnButtonPressed);
        Assert.Contains("sound: WaterLever", game.Play("tap WaterLever"));
        // Once pressed, later lever taps play no sound, even a second after.
        Assert.DoesNotContain("WaterLever", game.Play("tap WaterLever", "wait 1", "tap WaterLever"));
        Assert.True(game.Manager.IsWaterLeverPressed);
    }

    [Fact]
    public void StageThreeShowsAHintAfterTenSecondsWithoutProgress()
    {
        using var game = new Game("SceneThree");
        // The hint appears exactly at 10 idle seconds: not at 9.5, yes at 10.
        game.Play("wait 9.5");
        Assert.False(game.Shows("HelpingArrow1"));
        game.Play("wait 0.5");
        Assert.True(game.Shows("HelpingArrow1"));
        // Progress hides the first arrow; 10 more idle seconds bring the third.
        game.Play(Wash());
        Assert.False(game.Shows("HelpingArrow1"));
        game.Play("wait 10");
        Assert.True(game.Shows("HelpingArrow3"));
    }

    [Fact]
    public void StageFourHangsDriesAndPutsAwayTheClothes()
    {
        using var game = new Game("SceneFour");
        string[] wet = { "Shirt", "Pants", "Dress", "Socks", "Towel", "Skirt", "Sweater" };
        game.Play(Game.Each("drag LaundryClothes/{0} SilhouetteOfClothes/{0};drop", wet));
        // Hanging the seven wet clothes leaves the counter at 0.
        Assert.Equal(0, game.Manager.TotalObjectsInSceneFour);
        Assert.True(game.Shows("AfterDryingClothes") && !game.Shows("SilhouetteOfClothes"));
        string[] dried = { "Shirt", "Pants", "Dress", "Socks", "Towel", "Skirt", "Sweater", "Cap", "Scarf", "Gloves", "Vest" };
        game.Play(Game.Each("drag AfterDryingClothes/{0} LaundryBasket;drop", dried));
        Assert.Equal(0, game.Manager.TotalObjectsInSceneFour);
        // The air sound comes 2 seconds later, and 20 more seconds end the drying.
        Assert.Contains("sound: SwooshAir", game.Play("wait 2"));
        Assert.True(game.Shows("WaterDrops"));
        game.Play("wait 20");
        Assert.True(game.Shows("StartObjectiveMessage1") && !game.Shows("WaterDrops"));
        game.Play(Game.Each("drag AfterDryingClothes/{0} LaundryBasket;drop", dried));
        Assert.True(game.Shows("DriedClothesInLaundry/Vest") && game.Shows("NextStageArrow"));
        Assert.Contains("menu: SceneFiveDialog", game.Play("tap NextStageArrow"));
        // The count ends at 7, though eleven names were dragged.
        Assert.Equal(7, game.Manager.TotalObjectsInSceneFour);
    }

    [Fact]
    public void StageFivePlacesEightClothesAcrossBarsAndTables()
    {
        using var game = new Game("SceneFive");
        // With the upper bar up, Pants is refused by BarClothes2 and stays on table one.
        game.Play("tap UpArrow", "drag ClothesOnTable1/Pants BarClothes2/Pants", "drop");
        Assert.True(game.Shows("BarClothes1") && game.Shows("ClothesOnTable1/Pants"));
        game.Play(Game.Each("drag ClothesOnTable1/{0} BarClothes1/{0};drop", "Shirt", "Dress"));
        // A placed shirt shows as "Shirta" on both bar and table, and the plain "Shirt" is gone.
        Assert.True(game.Shows("BarClothes1/Shirta") && game.Shows("ClothesOnTable1/Shirta") && !game.Shows("ClothesOnTable1/Shirt"));
        game.Play("tap DownArrow");
        game.Play(Game.Each("drag ClothesOnTable1/{0} BarClothes2/{0};drop", "Pants", "Socks"));
        game.Play("tap TableArrowNext");
        game.Play(Game.Each("drag ClothesOnTable2/{0} BarClothes2/{0};drop", "Jacket", "Scarf"));
        game.Play("tap UpArrow", "tap TableArrowPrevious", "tap TableArrowNext");
        game.Play(Game.Each("drag ClothesOnTable2/{0} BarClothes1/{0};drop", "Skirt", "Cap"));
        Assert.True(game.Shows("NextStageButton"));
        Assert.Contains("menu: LoadingScreenThree", game.Play("tap NextStageButton"));
        Assert.Equal(8, game.Manager.TotalObjectsInSceneFive);
    }

    [Theory]
    [InlineData("SceneOne", "Monkey", -3.646f, 4.36f)]
    [InlineData("SceneThree", "HelpingArrow3", -454.9f, 86f)]
    [InlineData("SceneFour", "Drop1", -244.5f, 23f)]
    [InlineData("SceneFive", "UpArrow", -115f, 54f)]
    [InlineData("SceneSix", "UnpressedClothes", -6.51f, -0.34f)]
    [InlineData("SceneEight", "BasketClothes", -6.26f, -1.98f)]
    [InlineData("SceneNine", "Bed1", -225f, 0f)]
    [InlineData("SceneEleven", "p6", -295f, 299.4f)]
    public void FourToThreeScreensGetTheirLayout(string stage, string moved, float x, float y)
    {
        // Played with a locale that writes a comma for the decimal point: the layouts must not change.
        CultureInfo locale = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // An empty settings string and a 4/3 ratio; positions are compared exactly, so the
            // layout values must parse the same under a comma decimal culture.
            using var game = new Game(stage, "", 4f / 3f);
            Assert.Contains("Aspect ratio is 4:3", game.Output);
            Assert.Equal(x, game[moved].transform.localPosition.x);
            Assert.Equal(y, game[moved].transform.localPosition.y);
        }
        finally
        {
            // The culture is restored even when an assertion fails, so later tests run under their
            // usual culture.
            CultureInfo.CurrentCulture = locale;
        }
    }
}
