/*
 * Shows a three-page dialog before the SceneFive stage: Start restarts the Girl's position tween,
 * each comment method plays the click sound and shows exactly one of the three dialog objects, and
 * NextStage pushes the SceneFive state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SceneFiveDialog : BaseMenu
{	
	public GameObject FirstNextButton;
	public GameObject SecondBackButton;
	public GameObject SecondNextButton;
	public GameObject ThirdBackButton;
	public GameObject ThirdNextButton;
	public GameObject FirstDialog;
	public GameObject SecondDialog;
	public GameObject ThirdDialog;
	public GameObject Girl;

	void Start()
	{
		// Resetting before PlayForward makes the slide-in play from its start position each time
		// this menu starts.
		Girl.GetComponent<TweenPosition>().ResetToBeginning();
		Girl.GetComponent<TweenPosition>().PlayForward();
	}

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
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneFive);
	}

	/// <summary>
	/// Left empty, so the back button does nothing while this dialog is shown.
	/// </summary>
	public override void OnBackBtnPress()
	{
		
	}
}
