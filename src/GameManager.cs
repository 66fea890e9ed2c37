using UnityEngine;

/// <summary>
/// Shared state of the game: the menus it can show, the items left in each stage and the washing
/// flags. Each count starts at the value that its stage resets it to.
/// </summary>
public class GameManager : MonoBehaviour
{
    public enum GameState
    {
        StartGameScene, SelectionScene, LoadingScreen, LoadingScreenTwo, LoadingScreenThree, DummyScene,
        SceneOneDialog, SceneOne, SceneTwoDialog, SceneThree, SceneFour, SceneFiveDialog, SceneFive,
        SceneSixDialog, SceneSix, SceneSevenDialog, SceneSeven, SceneEight, SceneNineDialog, SceneNine,
        SceneTenDialog, SceneTen, SceneEleven, SceneElevenDialog
    }

    public int TotalObjectsInSceneOne = 16;
    public int TotalObjectsInSceneThree = 11;
    public int TotalObjectsInSceneFour = 7;
    public int TotalObjectsInSceneFive = 8;
    public int TotalObjectsInSceneSix = 8;
    public int TotalObjectsInSceneEight = 6;
    public int TotalObjectsInSceneNine = 5;
    public int TotalObjectsInSceneTen = 15;

    public bool IsLaundryAdded, IsPowderAdded, IsWaterLeverPressed, IsOnButtonPressed;
    public bool IsLaundryDry, IsIroning;
    public bool CheckOnce, CheckTwice;
    public GameObject PreviousItem;
}
