/*
 * Runs the three-panel talk that comes before scene one. On start it stops the background music,
 * starts track 1, and replays the boy's and girl's slide-in tweens from their first frame. Each
 * comment method plays click sound Buttons[1], then shows its own panel and hides the other two,
 * so exactly one panel is left visible. NextStage pushes the SceneOne state through MenuManager,
 * and the back button is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneOneDialog : BaseMenu {

    public GameObject FirstNextButton;
    public GameObject SecondBackButton;
    public GameObject SecondNextButton;
    public GameObject ThirdBackButton;
    public GameObject ThirdNextButton;

    public GameObject FirstDialog;
    public GameObject SecondDialog;
    public GameObject ThirdDialog;

    public GameObject Boy;
    public GameObject Girl;
    // Use this for initialization
    void Start() {
        Singleton<SoundManager>.Instance.StopBackgroundMusic();
        Singleton<SoundManager>.Instance.PlayBackGround(1);
        //animation for boy and girl
        Boy.GetComponent<TweenPosition>().ResetToBeginning();
        Girl.GetComponent<TweenPosition>().ResetToBeginning();
        Boy.GetComponent<TweenPosition>().PlayForward();
        Girl.GetComponent<TweenPosition>().PlayForward();
    }

    public void FirstComment() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        ThirdDialog.SetActive(false);
        SecondDialog.SetActive(false);
        FirstDialog.SetActive(true);
    }

    public void SecondComment() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        FirstDialog.SetActive(false);
        ThirdDialog.SetActive(false);
        SecondDialog.SetActive(true);
    }

    public void ThirdComment() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        SecondDialog.SetActive(false);
        FirstDialog.SetActive(false);
        ThirdDialog.SetActive(true);
    }

    public void NextStage() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        // Leaving the dialog goes through MenuManager's game-state stack, not by loading a scene
        // directly.
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneOne);
    }

    public override void OnBackBtnPress() {
        //Do Nothing
    }
}
