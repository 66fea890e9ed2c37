/*
 * Sets up scene six and watches for it to finish. Start moves the clothes basket for 4:3, 3:2 and
 * 16:9 screens and may show an interstitial ad. Update shows the next button once the shared
 * GameManager counter of items left reaches zero. NextStage resets that counter and the ironing
 * flag, then pushes SceneSevenDialog.
 */
using UnityEngine;

public class SceneSix : BaseMenu {

    public GameObject NextStageButton;
    public GameObject BasketClothes;
    public Camera cam;

    void Start() {
        //Ipad Version
        float ratio = cam.aspect;
        // F2 with the invariant culture always gives two decimals with a dot, whatever the locale,
        // and at least four characters. For example 4/3 becomes 1.3333, then "1.33", which matches
        // a case label below.
        string aspectratio = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);

        // Only 1.33, 1.50 and 1.78 move the basket. 2:3, 9:16 and any other ratio leave it where
        // the scene put it.
        switch (aspectratio.Substring(0,4)) {
            case "1.33":
                Vector3 pos1 = new Vector3(-6.51f, -0.34f,0);             
                BasketClothes.GetComponent<Transform>().localPosition = pos1;
                Debug.Log("Aspect ratio is 4:3");
                break;
            case "1.50":
                Vector3 pos2 = new Vector3(-6.51f, -0.34f, 0);
                BasketClothes.GetComponent<Transform>().localPosition = pos2;
                Debug.Log("Aspect ratio is 3:2");
                break;
            case "0.67":
                Debug.Log("Aspect ratio is 2:3");
                break;
            case "0.56":
                Debug.Log("Aspect ratio is 9:16");
                break;
            case "1.78":
                Vector3 pos4 = new Vector3(-7.59f, -0.34f,0);
                BasketClothes.GetComponent<Transform>().localPosition = pos4;
                Debug.Log("Aspect ratio is 16:9");
                break;
            default:
            break;
        }

        //Ad
            if (PlayerPrefs.GetInt("RemoveAds") == 0) {
            ConsoliAds.Instance.ShowInterstitial(2);
        }

    }

    private void Update() {
        // This is checked every frame and only ever turns the button on. A counter that goes
        // negative still counts as done.
        if (Singleton<GameManager>.Instance.TotalObjectsInSceneSix <= 0) {
            NextStageButton.SetActive(true);
        }
    }

    public void NextStage() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        // 8 equals the number of basket children that SceneSixDroppable locks. Resetting here lets
        // a later visit start full.
        Singleton<GameManager>.Instance.TotalObjectsInSceneSix = 8;
        Singleton<GameManager>.Instance.IsIroning = false;
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneSevenDialog);
    }
}
