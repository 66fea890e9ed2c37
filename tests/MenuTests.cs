/*
 * Checks the start and selection menus, the back key, dragging and releasing an item, the timed
 * loading screens and the paged dialogs. Each test starts a Game at one menu and reads the lines
 * its commands print, where lines beginning with "menu: " mark a menu opening, while Game.Menu
 * reads the top of the menu stack.
 */
using UnityEngine;
using Xunit;

/// <summary>The menus, the back key, dragging, loading screens and dialogs.</summary>
public class MenuTests
{
    [Fact]
    public void PlayOpensAFreshSelectionAndBackBringsAFreshStartScreen()
    {
        using var game = new Game();
        GameObject start = game.Host.Menus.CurrentMenu;
        Assert.Contains("Intro finished and 1\nTitle\n", game.Play("wait 1"));
        Assert.Contains("menu: SelectionScene", game.Play("tap PlayButton"));
        // Opening the selection destroys the start menu, so start compares equal to null through
        // the overloaded ==, and back then builds a new start screen whose intro runs again.
        Assert.True(start == null);
        Assert.Contains("menu: StartGameScene", game.Play("back"));
        Assert.NotSame(start, game.Host.Menus.CurrentMenu);
        Assert.Contains("Intro finished and 1", game.Play("wait 1"));
        Assert.DoesNotContain("menu:", game.Play("back"));
    }

    [Fact]
    public void BackKeyReachesMenusThatHideUpdate()
    {
        using var game = new Game("DummyScene");
        Assert.Equal("Custom Back Button Implementation\n", game.Play("back"));
        Assert.Equal("DummyScene", game.Menu);

        game.Restart("SceneOne");
        game.Play("back");
        Assert.True(game.Shows("exitDialog"));
        game.Play("tap NoButton");
        Assert.False(game.Shows("exitDialog"));
        game.Play("back");
        // After the exit dialog is closed with No, back opens it again, and the Yes tap quits: Do
        // returns false for it and quitting is set.
        Assert.False(game.Host.Do("tap YesButton"));
        Assert.True(Application.quitting);
    }

    [Fact]
    public void ReleasedItemGoesBackAndItsMenuHearsOfItUnlessItsControllerIsOff()
    {
        using var game = new Game("SceneOne");
        GameObject monkey = game["Monkey"];
        Vector3 start = monkey.transform.localPosition;
        game.Play("drag Monkey YellowBasketFront");
        // While dragged, the monkey is drawn at sorting order 20; released away from a target, it
        // returns to its start and to order 0.
        Assert.Equal(20, monkey.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.NotEqual(start, monkey.transform.localPosition);
        game.Play("drop");
        Assert.Equal(start, monkey.transform.localPosition);
        Assert.Equal(0, monkey.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(16, game.Manager.TotalObjectsInSceneOne);

        // With its ToolController switched off the monkey is not sent back: its position plus its
        // parent's equals the basket's.
        monkey.GetComponent<ToolController>().enabled = false;
        game.Play("drag Monkey YellowBasketFront", "drop");
        Assert.Equal(0, monkey.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(game["YellowBasketFront"].transform.localPosition, monkey.transform.localPosition + monkey.transform.parent.localPosition);
    }

    [Theory]
    [InlineData("LoadingScreen", "SceneOneDialog")]
    [InlineData("LoadingScreenTwo", "SceneThree")]
    [InlineData("LoadingScreenThree", "SceneSixDialog")]
    public void LoadingScreenMovesOnAfterThreeSeconds(string screen, string next)
    {
        using var game = new Game(screen);
        // A loading screen is still on top at 2.8 seconds, moves on by 3.0, and opens nothing more
        // in the 4 seconds after.
        game.Play("wait 2.8");
        Assert.Equal(screen, game.Menu);
        Assert.Contains("menu: " + next, game.Play("wait 0.2"));
        Assert.DoesNotContain("menu:", game.Play("wait 4"));
    }

    [Theory]
    [InlineData("SceneOneDialog", "SceneOne")]
    [InlineData("SceneFiveDialog", "SceneFive")]
    [InlineData("SceneSixDialog", "SceneSix")]
    [InlineData("SceneSevenDialog", "SceneSeven")]
    [InlineData("SceneNineDialog", "SceneNine")]
    [InlineData("SceneElevenDialog", "StartGameScene")]
    public void DialogPagesStepAndTheLastOpensTheStage(string dialog, string next)
    {
        using var game = new Game(dialog, "RemoveAds=1");
        Assert.True(game.Shows("FirstDialog") && !game.Shows("SecondDialog") && !game.Shows("ThirdDialog"));
        game.Play("wait 0.5");
        // After half a second the girl stands at x 0.
        Assert.Equal(0, game["Girl"].transform.localPosition.x);
        game.Play("tap FirstNextButton", "tap SecondBackButton");
        Assert.True(game.Shows("FirstDialog") && !game.Shows("SecondDialog"));
        // Back on the third page leaves both the page and the menu unchanged.
        game.Play("tap FirstNextButton", "tap SecondNextButton", "tap ThirdBackButton", "tap SecondNextButton", "back");
        Assert.True(game.Shows("ThirdDialog") && !game.Shows("SecondDialog") && !game.Shows("FirstDialog"));
        Assert.Equal(dialog, game.Menu);
        string shown = game.Play("tap ThirdNextButton");
        Assert.Contains("menu: " + next, shown);
        // With RemoveAds saved, no last page prints an interstitial.
        Assert.DoesNotContain("ad:", shown);
    }

    [Fact]
    public void SceneOneDialogSwitchesTheMusic()
    {
        using var game = new Game("SceneOneDialog");
        // The music line follows the menu line directly, with the clip BackgroundMusic[1].
        Assert.Contains("menu: SceneOneDialog\nmusic: BackgroundMusic[1]", game.Output);
    }

    [Fact]
    public void LastDialogShowsTheThirdInterstitialUnlessAdsAreRemoved()
    {
        using var game = new Game("SceneElevenDialog");
        // Without RemoveAds, the last page of the final dialog shows interstitial 3.
        Assert.Contains("ad: interstitial 3", game.Play("tap FirstNextButton", "tap SecondNextButton", "tap ThirdNextButton"));
    }

    [Theory]
    [InlineData("YesButton", "SceneTen")]
    [InlineData("NoButton", "StartGameScene")]
    public void SceneTenDialogAsksWhetherToPlayTheMinigame(string answer, string next)
    {
        using var game = new Game("SceneTenDialog");
        Assert.Contains("menu: " + next, game.Play("tap FirstNextButton", "tap SecondNextButton", "tap " + answer));
    }
}
