/*
 * Runs the hang-and-dry laundry stage, driven by the shared GameManager.TotalObjectsInSceneFour
 * counter that SceneFourDroppable changes. Hanging matching clothes lowers the counter; at zero,
 * UpdateMainLogic swaps the hung clothes for their dried versions and, once, schedules
 * TurnOnWindAndDrops two seconds later. That method starts the wind, drops and puddles and
 * schedules TurnOffWindAndDrops after twenty seconds, which makes the dried clothes draggable.
 * Dropping them raises the counter again, and at exactly 11 the next-stage arrow appears.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SceneFour : BaseMenu
{
	public GameObject AfterDryingClothes;
	public GameObject SilhouetteOfClothes;
	public GameObject HungClothes;
	public GameObject DriedClothesInLaundry;
	public GameObject AirParticleSystem;
	public GameObject WaterDrops;
	public GameObject WaterPuddles;
	public GameObject NextStageArrow;
	public GameObject StartObjectiveMessage;
	public GameObject StartObjectiveMessage1;
	public GameObject Drop1;
	public GameObject Drop2;
	public GameObject Drop3;
	public GameObject Drop4;
	public GameObject Drop5;
	public GameObject Drop6;
	public Camera cam;
	private bool InvokeCheckOfDrying = true;

	void Start()
	{
		float ratio = cam.aspect;
		string formatted = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
		string ratioWanted = formatted.Substring(0, 4);
		// Only the 4:3, 3:2 and 16:9 cases move the six drops; 2:3 and 9:16 just log and any other
		// ratio leaves the layout as it is.
		switch (ratioWanted)
		{
			case "1.33":
				cam.orthographicSize = 5.6f;
				Vector3 drop1Pos = new Vector3(-244.5f, 23, 0);
				Drop1.GetComponent<Transform>().localPosition = drop1Pos;
				Vector3 drop2Pos = new Vector3(-368.7f, 168.2f, 0);
				Drop2.GetComponent<Transform>().localPosition = drop2Pos;
				Vector3 drop3Pos = new Vector3(303.3f, 34.1f, 0f);
				Drop3.GetComponent<Transform>().localPosition = drop3Pos;
				Vector3 drop4Pos = new Vector3(-493.4f, 97.1f, 0f);
				Drop4.GetComponent<Transform>().localPosition = drop4Pos;
				Vector3 drop5Pos = new Vector3(205.9f, 157.2f, 0f);
				Drop5.GetComponent<Transform>().localPosition = drop5Pos;
				Vector3 drop6Pos = new Vector3(-401.1f, 177f, 0f);
				Drop6.GetComponent<Transform>().localPosition = drop6Pos;

				// Each tween's start point is set to the same spot the drop was placed at, so the
				// fall begins from the adjusted position rather than the one stored on the
				// component.
				Drop1.GetComponent<TweenPosition>().from = drop1Pos;
				Drop2.GetComponent<TweenPosition>().from = drop2Pos;
				Drop3.GetComponent<TweenPosition>().from = drop3Pos;
				Drop4.GetComponent<TweenPosition>().from = drop4Pos;
				Drop5.GetComponent<TweenPosition>().from = drop5Pos;
				Drop6.GetComponent<TweenPosition>().from = drop6Pos;
				Debug.Log("Aspect ratio is 4:3");
				break;
			case "1.50":
				Vector3 drop1Pos1 = new Vector3(-244.5f, -6.4f, 0);
				Drop1.GetComponent<Transform>().localPosition = drop1Pos1;
				Vector3 drop2Pos1 = new Vector3(-368.7f, 168.2f, 0);
				Drop2.GetComponent<Transform>().localPosition = drop2Pos1;
				Vector3 drop3Pos1 = new Vector3(303.3f, 31.5f, 0f);
				Drop3.GetComponent<Transform>().localPosition = drop3Pos1;
				Vector3 drop4Pos1 = new Vector3(-493.4f, 86.9f, 0f);
				Drop4.GetComponent<Transform>().localPosition = drop4Pos1;
				Vector3 drop5Pos1 = new Vector3(229.5f, 160.4f, 0f);
				Drop5.GetComponent<Transform>().localPosition = drop5Pos1;
				Vector3 drop6Pos1 = new Vector3(-414f, 178.6f, 0f);
				Drop6.GetComponent<Transform>().localPosition = drop6Pos1;

				Drop1.GetComponent<TweenPosition>().from = drop1Pos1;
				Drop2.GetComponent<TweenPosition>().from = drop2Pos1;
				Drop3.GetComponent<TweenPosition>().from = drop3Pos1;
				Drop4.GetComponent<TweenPosition>().from = drop4Pos1;
				Drop5.GetComponent<TweenPosition>().from = drop5Pos1;
				Drop6.GetComponent<TweenPosition>().from = drop6Pos1;
				Debug.Log("Aspect ratio is 3:2");
				break;
			case "0.67":
				Debug.Log("Aspect ratio is 2:3");
				break;
			case "0.56":
				Debug.Log("Aspect ratio is 9:16");
				break;
			case "1.78":
				Vector3 drop1Pos2 = new Vector3(-244.5f, -7, 0);
				Drop1.GetComponent<Transform>().localPosition = drop1Pos2;
				Vector3 drop2Pos2 = new Vector3(-368.7f, 168.2f, 0);
				Drop2.GetComponent<Transform>().localPosition = drop2Pos2;
				Vector3 drop3Pos2 = new Vector3(303.3f, 31.5f, 0f);
				Drop3.GetComponent<Transform>().localPosition = drop3Pos2;
				Vector3 drop4Pos2 = new Vector3(-493.4f, 86.9f, 0f);
				Drop4.GetComponent<Transform>().localPosition = drop4Pos2;
				Vector3 drop5Pos2 = new Vector3(229.5f, 160.4f, 0f);
				Drop5.GetComponent<Transform>().localPosition = drop5Pos2;
				Vector3 drop6Pos2 = new Vector3(-414f, 178.6f, 0f);
				Drop6.GetComponent<Transform>().localPosition = drop6Pos2;

				Drop1.GetComponent<TweenPosition>().from = drop1Pos2;
				Drop2.GetComponent<TweenPosition>().from = drop2Pos2;
				Drop3.GetComponent<TweenPosition>().from = drop3Pos2;
				Drop4.GetComponent<TweenPosition>().from = drop4Pos2;
				Drop5.GetComponent<TweenPosition>().from = drop5Pos2;
				Drop6.GetComponent<TweenPosition>().from = drop6Pos2;
				Debug.Log("Aspect ratio is 16:9");
				break;
			default:
				break;
		}

		// Shown after the layout step, whichever aspect case ran.
		StartObjectiveMessage.SetActive(true);
	}

	void Update()
	{
		UpdateMainLogic();
	}

	public void TurnOnWindAndDrops()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SwooshAir);
		// The swoosh plays now and again at 3 seconds through MoreAirSound, which Invoke finds by
		// name, so renaming that method breaks the call without a compile error.
		Invoke("MoreAirSound", 3f);
		AirParticleSystem.SetActive(true);
		WaterDrops.SetActive(true);
		WaterPuddles.SetActive(true);

		// With the 2-second delay from UpdateMainLogic, the dried clothes become draggable 22
		// seconds after the counter hits zero.
		Invoke("TurnOffWindAndDrops", 20f);
	}

	public void MoreAirSound()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SwooshAir);
	}

	public void TurnOffWindAndDrops()
	{
		StartObjectiveMessage1.SetActive(true);
		// Needs AfterDryingClothes to have at least 11 children, since GetChild throws for an
		// index past the end; 11 is also the count UpdateMainLogic waits for.
		for (int i = 0; i < 11; i++)
		{
			AfterDryingClothes.transform.GetChild(i).gameObject.GetComponent<UIDragObject>().enabled = true;
			AfterDryingClothes.transform.GetChild(i).gameObject.GetComponent<ToolController>().enabled = true;
			AfterDryingClothes.transform.GetChild(i).gameObject.GetComponent<BoxCollider2D>().enabled = true;
		}
		AirParticleSystem.SetActive(false);
		WaterDrops.SetActive(false);
		// The puddles are shrunk by reversing their scale tweens rather than deactivated, and only
		// the first three children are handled.
		WaterPuddles.transform.GetChild(0).GetComponent<TweenScale>().PlayReverse();
		WaterPuddles.transform.GetChild(1).GetComponent<TweenScale>().PlayReverse();
		WaterPuddles.transform.GetChild(2).GetComponent<TweenScale>().PlayReverse();
	}

	public void UpdateMainLogic()
	{
		// While the count is zero or below, the swap of clothes sets is reapplied every frame; the
		// InvokeCheckOfDrying flag keeps the drying sequence from being scheduled more than once
		// per instance.
		if (Singleton<GameManager>.Instance.TotalObjectsInSceneFour <= 0)
		{
			SilhouetteOfClothes.SetActive(false);
			HungClothes.SetActive(false);
			AfterDryingClothes.SetActive(true);
			DriedClothesInLaundry.SetActive(true);
			if (InvokeCheckOfDrying)
			{
				InvokeCheckOfDrying = false;
				Invoke("TurnOnWindAndDrops", 2f);
			}
		}

		// An equality test, so the arrow turns on only when the count is exactly 11; nothing here
		// hides it again if the count later changes.
		if (Singleton<GameManager>.Instance.TotalObjectsInSceneFour == 11)
		{
			NextStageArrow.SetActive(true);
		}
	}

	public void NextStage()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
		// Restores the counter to 7 and clears IsLaundryDry before pushing the next dialog state,
		// so the shared GameManager values are ready for another run of this stage.
		Singleton<GameManager>.Instance.TotalObjectsInSceneFour = 7;
		Singleton<GameManager>.Instance.IsLaundryDry = false;
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneFiveDialog);
	}
}
