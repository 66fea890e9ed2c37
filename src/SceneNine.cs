/*
 * Runs the toy-placing stage tracked by the shared GameManager.TotalObjectsInSceneNine counter,
 * which SceneNineDroppable lowers. Start adjusts the beds for 4:3 screens and raises the alpha of
 * each toy already flagged in PlayerPrefs. Update shows the next-stage button once when the count
 * reaches zero. From there NextStage goes straight to SceneTen, or ShowExtraToys reveals six toys
 * one per second and then moves to SceneTenDialog after resetting the counter to 5.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SceneNine : BaseMenu
{
	public GameObject NextStageButton;	
	public Camera cam;
	public GameObject Bed1;
	public GameObject Bed2;
	public GameObject Shadow1;
	public GameObject Shadow2;
	public GameObject Boat;
	public GameObject Car;
	public GameObject Dart;
	public GameObject Doll;
	public GameObject Drum;
	public GameObject Robot;
	public bool StageDone;
	
	void Start()
	{
		float ratio = cam.aspect;
		string formatted = ratio.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
		string ratioWanted = formatted.Substring(0, 4);
		switch (ratioWanted)
		{
			case "1.33":
				Vector3 bed1Pos = new Vector3(-225f, 0f, 0f);	
				Vector3 shadow1Pos = new Vector3(-264f, -97f, 0f);	 
				Vector3 bed2Pos = new Vector3(249f, -2f, 0f);	
				Vector3 shadow2Pos = new Vector3(243f, -102f, 0f);	

				Bed1.GetComponent<Transform>().localPosition = bed1Pos;
				Shadow1.GetComponent<Transform>().localPosition = shadow1Pos;
				Bed2.GetComponent<Transform>().localPosition = bed2Pos;
				Shadow2.GetComponent<Transform>().localPosition = shadow2Pos;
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
		// PlayerPrefs.GetInt returns 0 for a missing key, so only toys whose flag was stored as 1
		// get their alpha raised; the others keep the colour set on their Image.
		if (PlayerPrefs.GetInt("Boat") == 1)
		{
			Color currentColor = Boat.GetComponent<Image>().color;
			currentColor.a = 255f;
			Boat.GetComponent<Image>().color = currentColor;
		}
		
		if (PlayerPrefs.GetInt("Car") == 1)
		{
			Color currentColor = Car.GetComponent<Image>().color;
			currentColor.a = 255f;
			Car.GetComponent<Image>().color = currentColor;
		}
		
		if (PlayerPrefs.GetInt("Dart") == 1)
		{
			Color currentColor = Dart.GetComponent<Image>().color;
			currentColor.a = 255f;
			Dart.GetComponent<Image>().color = currentColor;
		}
		
		if (PlayerPrefs.GetInt("Doll") == 1)
		{
			Color currentColor = Doll.GetComponent<Image>().color;
			currentColor.a = 255f;
			Doll.GetComponent<Image>().color = currentColor;
		}
		
		if (PlayerPrefs.GetInt("Drum") == 1)
		{
			Color currentColor = Drum.GetComponent<Image>().color;
			currentColor.a = 255f;
			Drum.GetComponent<Image>().color = currentColor;
		}
		
		if (PlayerPrefs.GetInt("Robot") == 1)
		{
			Color currentColor = Robot.GetComponent<Image>().color;
			currentColor.a = 255f;
			Robot.GetComponent<Image>().color = currentColor;
		}
	}

	void Update()
	{
		// StageDone makes this fire once, so hiding the button in ShowExtraToys is not undone on
		// the next frame.
		if (Singleton<GameManager>.Instance.TotalObjectsInSceneNine <= 0 && !StageDone)
		{
			NextStageButton.SetActive(true);
			StageDone = true;
		}
	}		

	public void NextStage()
	{
		// Unlike NextScene, this path leaves TotalObjectsInSceneNine as it is.
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneTen);
	}

	public void ShowExtraToys()
	{
		NextStageButton.SetActive(false);
		// Invoke calls by method name, so Effect1 to Effect6 run at 1 to 6 seconds; Effect6 adds
		// 2.5 seconds, so NextScene runs 8.5 seconds after this call.
		Invoke("Effect1", 1);
		Invoke("Effect2", 2);
		Invoke("Effect3", 3);
		Invoke("Effect4", 4);
		Invoke("Effect5", 5);
		Invoke("Effect6", 6);
	}
	public void Effect1()
	{
		// The first toy uses the sparkle sound; the other five use the button click.
		Boat.SetActive(true);
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Sparkle);
	}
	public void Effect2()
	{
		Car.SetActive(true);
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
	}
	public void Effect3()
	{
		Dart.SetActive(true);
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
	}
	public void Effect4()
	{
		Doll.SetActive(true);
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
	}
	public void Effect5()
	{
		Drum.SetActive(true);
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
	}
	public void Effect6()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
		Robot.SetActive(true);
		Invoke("NextScene", 2.5f);
	}

	public void NextScene()
	{
		Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
		// Sets the shared counter back to 5 before pushing the next state, since Update compares
		// it against zero.
		Singleton<GameManager>.Instance.TotalObjectsInSceneNine = 5;
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneTenDialog);
	}
}
