/*
 * Runs the clothes-sorting stage, whose progress is the shared GameManager.TotalObjectsInSceneFive
 * counter that SceneFiveDroppable lowers as matches are made. Start reads the camera aspect once
 * and, only for 4:3, rescales and moves the four arrow objects; the other recognised ratios just
 * log. Update shows the next-stage button when the counter reaches zero or below. The arrow
 * methods swap which bar or table set is visible, and NextStage resets the counter to 8 before
 * pushing the loading screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SceneFive : BaseMenu
{
	public GameObject UpArrow;
	public GameObject DownArrow;
	public GameObject BarClothes1;
	public GameObject BarClothes2;
	public GameObject TableArrowNext;
	public GameObject TableArrowPrevious;
	public GameObject TableOneClothes;
	public GameObject TableTwoClothes;
	public GameObject NextStageButton;	
	public Camera cam;

	void Start()
	{
		float ratio = cam.aspect;
		string formatted = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
		// The aspect is rounded to two decimals with the invariant culture, so the separator is a
		// dot, then cut to four characters; for example 1024x768 gives 1.3333, formatted "1.33",
		// which selects the 4:3 case.
		string ratioWanted = formatted.Substring(0, 4);
		switch (ratioWanted)
		{
			case "1.33":
				Vector3 tableArrowPreviousScale = new Vector3(0.719f, 0.719f, 0f);
				Vector3 tableArrowNextScale = new Vector3(0.719f, 0.719f, 0f);
				Vector3 upArrowScale = new Vector3(0.565f, 0.565f, 0f);
				Vector3 downArrowScale = new Vector3(0.565f, 0.565f, 0f);

				Vector3 tableArrowPreviousPos = new Vector3(468, -9.94f, 0);
				Vector3 tableArrowNextPos = new Vector3(469, -10f, 0);
				Vector3 upArrowPos = new Vector3(-115, 54, 0);
				Vector3 downArrowPos = new Vector3(-114, -31, 0);

				TableArrowPrevious.transform.localScale = tableArrowPreviousScale;
				TableArrowNext.transform.localScale = tableArrowNextScale;
				UpArrow.transform.localScale = upArrowScale;
				DownArrow.transform.localScale = downArrowScale;

				TableArrowPrevious.transform.localPosition = tableArrowPreviousPos;
				TableArrowNext.transform.localPosition = tableArrowNextPos;
				UpArrow.transform.localPosition = upArrowPos;
				DownArrow.transform.localPosition = downArrowPos;

				Debug.Log("Aspect ratio is 4:3");
				break;
			case "1.50":
				Debug.Log("Aspect ratio is 3:2");
				break;
			case "0.67":
				Debug.Log("Aspect ratio is 2:3");
				break;
			case "0.56":
				Debug.Log("Aspect ratio is 9:16");
				break;
			case "1.78":
				Debug.Log("Aspect ratio is 16:9");
				break;
			default:
				break;
		}
		if (PlayerPrefs.GetInt("RemoveAds") == 0)
		{
		}
	}

	void Update()
	{
		// Checked every frame; this class only ever activates the button, so it stays on once the
		// count has reached zero.
		if (Singleton<GameManager>.Instance.TotalObjectsInSceneFive <= 0)
		{
			NextStageButton.SetActive(true);
		}
	}		

	public void TurnOnBarClothes1()
	{
		BarClothes1.SetActive(true);
		BarClothes2.SetActive(false);

		// One bar is visible at a time, and only the arrow that leads to the hidden bar keeps its
		// SpriteButton enabled; TurnOnBarClothes2 mirrors this.
		UpArrow.GetComponent<SpriteButton>().enabled = false;
		DownArrow.GetComponent<SpriteButton>().enabled = true;
	}

	public void TurnOnBarClothes2()
	{
		BarClothes1.SetActive(false);
		BarClothes2.SetActive(true);
	
		UpArrow.GetComponent<SpriteButton>().enabled = true;
		DownArrow.GetComponent<SpriteButton>().enabled = false;
	}

	public void TurnToTable1()
	{
		// The two tables are exclusive: showing one clothes set hides the other and leaves active
		// only the arrow that leads to the other table.
		TableArrowNext.SetActive(true);
		TableArrowPrevious.SetActive(false);
		TableOneClothes.SetActive(true);
		TableTwoClothes.SetActive(false);
	}

	public void TurnToTable2()
	{
		TableArrowNext.SetActive(false);
		TableArrowPrevious.SetActive(true);
		TableOneClothes.SetActive(false);
		TableTwoClothes.SetActive(true);
	}

	public void NextStage()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
		// Restored to 8 before leaving, because Update and the droppables read and change this
		// GameManager value directly.
		Singleton<GameManager>.Instance.TotalObjectsInSceneFive = 8;
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.LoadingScreenThree);
	}

}
