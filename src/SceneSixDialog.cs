/*
 * Runs the three-panel talk that comes before scene six. On start it replays the girl's slide-in
 * tween from its first frame. Each comment method plays click sound Buttons[1], then shows its own
 * panel and hides the other two, so exactly one panel is left visible. NextStage pushes the
 * SceneSix state, and the back button is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
public class SceneSixDialog : BaseMenu {

    public GameObject FirstNextButton;
    public GameObject SecondBackButton;
    public GameObject SecondNextButton;
    public GameObject ThirdBackButton;
    public GameObject ThirdNextButton;
    public GameObject FirstDialog;
    public GameObject SecondDialog;
    public GameObject ThirdDialog;
    public GameObject Girl;

    private void Start() {
        //animation for girl
        Girl.GetComponent<TweenPosition>().ResetToBeginning();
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
        // The dialog hands over to the SceneSix gameplay state.
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneSix);
    }

    public override void OnBackBtnPress() {
        //Do Nothing
    }
}
