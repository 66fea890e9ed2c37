/*
 * Runs the three-panel talk before the scene-ten minigame, and lets the player choose whether to
 * play it. On start it replays the girl's slide-in tween. Each comment method plays a click, shows
 * its own panel and hides the other two, so exactly one panel stays visible. PlayMinigame plays
 * the success sound and pushes SceneTen. DontPlayMinigame clicks and pushes StartGameScene. The
 * back button is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTenDialog : BaseMenu {

    public GameObject FirstNextButton;
    public GameObject SecondBackButton;
    public GameObject SecondNextButton;
    public GameObject ThirdBackButton;
    public GameObject ThirdNextButton;
    public GameObject YesButton;
    public GameObject NoButton;
    public GameObject FirstDialog;
    public GameObject SecondDialog;
    public GameObject ThirdDialog;
    public GameObject Girl;

    private void Start() {
        //animation for  girl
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

    public void PlayMinigame() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SuccessSound);
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneTen);
    }

    public void DontPlayMinigame() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        // Declining skips the minigame and returns to the start-game state instead of moving on to
        // SceneTen.
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.StartGameScene);
    }

    public override void OnBackBtnPress() {
        //Do Nothings
    }
}
