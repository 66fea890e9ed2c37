/*
 * Finishes scene ten's matching minigame. Update waits for TotalObjectsInSceneTen to reach zero.
 * Then, once per visit because of popOn, it plays a sparkle, shows the unlock dialog and black
 * layer, and raises the saved HowManyUnlocked count by one. It also reveals the toy for the new
 * count. NextStage clears the shared tile flags, restores the counter to 15 and pushes
 * SceneEleven.
 */
using UnityEngine;

public class SceneTen : BaseMenu {

    public GameObject NextStageButton;
    public GameObject Boat;
    public GameObject Car;
    public GameObject Dart;
    public GameObject Doll;
    public GameObject Drum;
    public GameObject Robot;

    bool popOn;
    public GameObject unlockedDialog;
    public GameObject Blacklayer;

    private void Start() {
        popOn = false;
        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
        }

    }

    private void Update() {
        // Without popOn this would run every frame after completion and add an unlock per frame.
        if (Singleton<GameManager>.Instance.TotalObjectsInSceneTen <= 0 && popOn ==false) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
            popOn = true;
            unlockedDialog.SetActive(true);

            //For New Unlocked Item
            int itemIndex = PlayerPrefs.GetInt("HowManyUnlocked");
            ++itemIndex;
            PlayerPrefs.SetInt("HowManyUnlocked", itemIndex);
            PlayerPrefs.Save();

            //Pop last
            PopUpUnlockedItem();
            Blacklayer.SetActive(true);
        }
    }

    public void NextStage() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        Singleton<GameManager>.Instance.CheckOnce = false;
        Singleton<GameManager>.Instance.CheckTwice = false;
        // Clearing CheckOnce and CheckTwice stops a half-finished tile pair from carrying into the
        // next game.
        Singleton<GameManager>.Instance.TotalObjectsInSceneTen = 15;
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneEleven);
    }

    // Pop up unlocked items
    public void PopUpUnlockedItem() {
        int i = PlayerPrefs.GetInt("HowManyUnlocked");
        // Counts outside 1 to 6 match no case and reveal nothing. A seventh completion, for
        // example, stores 7 and shows no toy.
        switch (i) {
            case 1:
                Boat.SetActive(true);
                break;
            case 2:
                Car.SetActive(true);
                break;
            case 3:
                Dart.SetActive(true);
                break;
            case 4:
                Doll.SetActive(true);
                break;
            case 5:
                Drum.SetActive(true);
                break;
            case 6:
                Robot.SetActive(true);
                break;
        }
    }

    public override void OnBackBtnPress() {
        //Do Nothing
    }
}
