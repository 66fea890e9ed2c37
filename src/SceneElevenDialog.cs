/*
 * Runs a three-page dialog with both characters sliding in. Start rewinds and plays their position
 * tweens, each comment method shows one page and hides the other two, and NextStage leaves for
 * StartGameScene.
 */
using UnityEngine;

public class SceneElevenDialog : BaseMenu
{
    public GameObject FirstNextButton, SecondBackButton, SecondNextButton, ThirdBackButton, ThirdNextButton;
    public GameObject FirstDialog, SecondDialog, ThirdDialog;
    public GameObject Girl, Boy;

    // Start is called before the first frame update
    void Start()
    {
        Girl.GetComponent<TweenPosition>().ResetToBeginning();
        Girl.GetComponent<TweenPosition>().PlayForward();
        Boy.GetComponent<TweenPosition>().ResetToBeginning();
        Boy.GetComponent<TweenPosition>().PlayForward();
    }
    /// <summary>
    /// Each page method plays the same click sound and works no matter which page is showing.
    /// </summary>
    public void FirstComment()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        ThirdDialog.SetActive(false);
        SecondDialog.SetActive(false);
        FirstDialog.SetActive(true);
    }
    public void SecondComment()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        FirstDialog.SetActive(false);
        ThirdDialog.SetActive(false);
        SecondDialog.SetActive(true);
    }
    public void ThirdComment()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        SecondDialog.SetActive(false);
        FirstDialog.SetActive(false);
        ThirdDialog.SetActive(true);
    }

    public void NextStage()
    {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);

        // An interstitial ad is shown unless RemoveAds is stored as nonzero; a missing key reads
        // as 0, so the ad still shows.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(3);
        }
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.StartGameScene);
    }
    /// <summary>
    /// Empty, so the back button is ignored during the dialog.
    /// </summary>
    public override void OnBackBtnPress()
    {
        
    }
}
